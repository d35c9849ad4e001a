// Lets the Bing Maps control stand-in (stubs/MapControl) take part in the Silverlight stand-in's
// visual tree the way the real control did inside the real runtime: override GetVisualChildren
// and set its own children's parent (FrameworkElement.Attach/Detach).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Microsoft.Maps.MapControl")]
