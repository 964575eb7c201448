using System.Reflection;
using System.Runtime.CompilerServices;

// AboutDialog shows the company, Global.MajorVersion and MinorVersion read the version, and the
// settings file is kept under the company and product names.
[assembly: AssemblyTitle("Fast Menu Maker")]
[assembly: AssemblyCompany("Menu Maker Team")]
[assembly: AssemblyProduct("Fast Menu Maker")]
[assembly: AssemblyCopyright("Copyright © Menu Maker Team")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]

// The tests drive the program's own (internal) classes.
[assembly: InternalsVisibleTo("Tests")]
