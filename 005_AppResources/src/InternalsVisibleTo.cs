using System.Runtime.CompilerServices;

// The tests reach the program's internal classes (StringTable, Program) directly.
[assembly: InternalsVisibleTo("App.Tests")]
