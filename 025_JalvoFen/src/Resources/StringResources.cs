using System.Resources;

namespace JalvoFen.Resources
{
    /// <summary>
    /// The app's texts, read from StringResources.resx (embedded as JalvoFen.Resources.StringResources).
    /// </summary>
    public static class StringResources
    {
        private static ResourceManager resourceManager;

        public static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("JalvoFen.Resources.StringResources", typeof(StringResources).Assembly));
    }
}
