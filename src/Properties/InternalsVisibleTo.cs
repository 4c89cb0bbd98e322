// Lets the tests (tests/App.Tests) reach the program's internal classes.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("App.Tests")]
