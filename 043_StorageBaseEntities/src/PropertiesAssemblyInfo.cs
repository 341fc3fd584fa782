using System.Reflection;

[assembly: AssemblyTitle("2.- Entidades de Correos de Propositos Múltiples")]
[assembly: AssemblyDescription("MultiPurpose mail entities")]
[assembly: AssemblyCompany("Microsoft")]
[assembly: AssemblyVersion("8.4.1.0")]
[assembly: AssemblyFileVersion("8.4.1.0")]

[assembly: AssemblyConfiguration("")]
[assembly: AssemblyProduct("2.- Entidades de Correos de Propositos Múltiples")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: AssemblyDelaySign(false)]
[assembly: AssemblyKeyName("")]
