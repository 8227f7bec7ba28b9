// The engine (DFMainDB, Equations) is internal; the tests load and solve through it directly.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DFPro.Tests")]
