// The interval trees are internal (their callers were native code in the same DLL): the tests and the example reach them.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Dalnelix.CADConnect.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("CadConnectExample")]
