// Stand-in: namespaces that the files import and that hold nothing they use.
namespace Infragistics.Controls.Gauges.Primitives { }
namespace Infragistics.Portable.Biz.Gauges { }
namespace Infragistics.Portable.Components.Binding { }
namespace Infragistics.Portable.Components.Descriptors { }
namespace Infragistics.Portable.Components.Descriptors.Native { }
namespace Infragistics.Portable.Components.Descriptors.TypeDescription { }
namespace Infragistics.Portable.Components.Drawing { }
namespace Infragistics.Portable.Components.Media.CSharp { }
namespace Infragistics.Portable.Core { }
namespace Infragistics.Portable.Core.Xml { }
namespace Infragistics.Portable.DataVisualization { }
namespace Infragistics.Portable.Garnish.Core { }
namespace Infragistics.Portable.Gauges { }
namespace Infragistics.Portable.Gauges.VisualData { }
namespace Infragistics.Portable.Resources { }
namespace Infragistics.Portable.Wrappers { }
