// Stands in for the BtsServer service: the installed service's file version, as the client's version check
// reads it from the program its ImagePath names (8.0.YY.MMDD: 2021.06.17, the date of its version text).
using System.Reflection;

[assembly: AssemblyFileVersion("8.0.21.617")]
[assembly: AssemblyInformationalVersion("8.0.21.617")]
