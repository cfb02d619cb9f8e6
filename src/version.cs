using System.Reflection;

[assembly: AssemblyVersion("1.16.1.0")]
