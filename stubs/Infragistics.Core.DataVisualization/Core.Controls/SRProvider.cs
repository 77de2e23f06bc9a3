// Stand-in: the engine's string resources that the files read (English texts); both namespaces the files name give the same texts.
namespace Infragistics.Core.Controls
{
    internal class SRProvider
    {
        public string Default_Series_Title { get { return "Series"; } }
        public string PieChart_Others { get { return "Others"; } }
        public string Object_Sealed { get { return "The object is sealed and can no longer be changed."; } }
    }
}

namespace Infragistics.Core.Implementation
{
    internal class SRProvider : Infragistics.Core.Controls.SRProvider
    {
    }
}
