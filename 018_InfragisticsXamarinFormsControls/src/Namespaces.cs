// Namespaces that the files import and that hold nothing they use.
namespace Infragistics.Portable.Themes { }
