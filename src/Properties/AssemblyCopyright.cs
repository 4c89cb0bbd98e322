// AboutControl shows the assembly's copyright: the attribute is there, its text is not in the source.
[assembly: System.Reflection.AssemblyCopyright("")]
