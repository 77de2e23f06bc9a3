// Namespaces that the files import and that hold nothing they use.
namespace Infragistics.Core.Gauges { }
namespace Infragistics.Controls.Gauges.Primitives { }
