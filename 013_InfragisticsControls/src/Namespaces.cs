// Namespaces that the files import and that hold nothing they use.
namespace Infragistics.ComponentModel.Internal { }
namespace Infragistics.Portable.Controls.Charting { }
namespace Infragistics.Portable.Styles { }
