// The tests reach Program (internal) to set the settings and catalogue a batch run starts from.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DFPro.Tests")]
