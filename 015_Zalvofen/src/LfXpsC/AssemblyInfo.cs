using System.Runtime.CompilerServices;

// The XpsInterop* entry points are internal; the example host (examples/Xps) calls them as the native host does.
[assembly: InternalsVisibleTo("Xps")]
