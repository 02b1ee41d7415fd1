using System.Reflection;

[assembly: AssemblyTitle("Fast Forward")]
[assembly: AssemblyProduct("Examplesoft Fast Forward")]
[assembly: AssemblyCompany("Examplesoft")]
[assembly: AssemblyCopyright("Copyright © Examplesoft")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
