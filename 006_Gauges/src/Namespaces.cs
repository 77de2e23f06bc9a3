// Namespaces that the files import and that hold nothing they use.
namespace Infragistics.XamarinForms.Main { }
namespace Infragistics.XamarinForms.Controls.DataVisualization { }
namespace Infragistics.XamarinForms.Controls.DataVisualization.Shared { }
namespace Infragistics.XamarinForms.Controls.DataVisualization.Toolbar { }
namespace Infragistics.XamarinForms.Controls.Shared { }
namespace Infragistics.XamarinForms.Controls.VisualData { }
namespace Infragistics.XamarinForms.Controls.Charts { }
namespace Infragistics.XamarinForms.Controls.Charts.Util { }
namespace Infragistics.XamarinForms.Controls.Charts.Extended { }
namespace Infragistics.XamarinForms.Controls.Gauges.Util { }
namespace Infragistics.Controls.Charts { }
namespace Infragistics.Controls.Charts.Util { }
namespace Infragistics.Controls.Charts.Extended { }
namespace Infragistics.Controls.Charts.UWP { }
namespace Infragistics.Controls.Charts.UWP.Util { }
namespace Infragistics.Controls.Charts.UWP.Extended { }
namespace Infragistics.Portable.DataSources { }
