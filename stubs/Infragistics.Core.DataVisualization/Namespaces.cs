// Stand-in: namespaces that the files import and that hold nothing they use.
namespace Infragistics.Controls.Charts.Util { }
namespace Infragistics.Core.Controls.Charts.DataAdapters.Rules { }
namespace Infragistics.Core.Framework { }
namespace Infragistics.Core.Implementation { }
namespace Infragistics.Portable.Collections { }
namespace Infragistics.Portable.Components.UI.Automation { }
namespace Infragistics.Portable.Components.UI.Command { }
namespace Infragistics.Portable.Components.UI.Controls { }
namespace Infragistics.Portable.Components.UI.Internal { }
namespace Infragistics.Portable.Components.UI.UITask { }
namespace Infragistics.Portable.Graphics.Shapes { }
namespace Infragistics.Portable.ObjectModel { }
namespace Infragistics.Portable.Utilities { }
