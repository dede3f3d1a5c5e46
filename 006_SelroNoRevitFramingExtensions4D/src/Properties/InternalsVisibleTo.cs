using System.Runtime.CompilerServices;

// The tests and the example play the tree window, which pushes node sets onto its tabs.
[assembly: InternalsVisibleTo("Program.Tests")]
[assembly: InternalsVisibleTo("Examples")]
