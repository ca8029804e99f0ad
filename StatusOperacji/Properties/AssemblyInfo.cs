using System.Reflection;

[assembly: AssemblyVersion(StatusOperacji.VersionInfo.AssemblyVersion)]
[assembly: AssemblyFileVersion(StatusOperacji.VersionInfo.AssemblyFileVersion)]
[assembly: AssemblyInformationalVersion(StatusOperacji.VersionInfo.AssemblyInformationalVersion)]
