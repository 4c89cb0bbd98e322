using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyVersion("1.3.5.0")]
