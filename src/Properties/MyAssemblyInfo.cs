using System.Reflection;

// The assembly version has following format :
//
// Major.Minor.Build.Revision

[assembly: AssemblyVersion("10.3.2.0")]
