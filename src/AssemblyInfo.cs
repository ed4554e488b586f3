using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyVersion("3.0.21.12")]
[assembly: ComVisible(false)]
#if NET35
[assembly: AssemblyTitle("Virtual Firewall WCF client dll for .NET3.5")]
[assembly: AssemblyDescription("Library which is destined for client and provide access to remote objects on Virtual Firewall service side with .NET 3.5")]
[assembly: AssemblyProduct("Virtual Firewall")]
[assembly: AssemblyCopyright("Copyright (c) 2017, galtavex Software, Inc.")]
#endif
#if NET35SP1
[assembly: AssemblyTitle("Virtual Firewall WCF client dll for .NET3.5 SP1")]
[assembly: AssemblyDescription("Library which is destined for client and provide access to remote objects on Virtual Firewall service side with .NET 3.5 SP1")]
[assembly: AssemblyProduct("Virtual Firewall")]
[assembly: AssemblyCopyright("Copyright (c) 2017, galtavex Software, Inc.")]
#endif
#if NET40
[assembly: AssemblyTitle("Virtual Firewall WCF client dll")]
[assembly: AssemblyDescription("Library which is destined for client and provide access to remote objects on Virtual Firewall service side")]
[assembly: AssemblyProduct("Virtual Firewall")]
[assembly: AssemblyCopyright("Copyright (c) 2017, galtavex Software, Inc.")]
#endif
