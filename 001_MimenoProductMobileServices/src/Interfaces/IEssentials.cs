namespace Mimeno.Product.Mobile.Services.Interfaces
{
    /// <summary>
    /// Device facts the app's platform head hands in.
    /// </summary>
    public interface IEssentials
    {
        string GetCurrentVersion();
    }
}
