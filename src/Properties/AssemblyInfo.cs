using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("EMX-HD-AUD")]
[assembly: AssemblyDescription("EMX-HD-AUD HDMI EDID emulator and audio extractor control")]
[assembly: AssemblyProduct("EMX-HD-AUD")]
[assembly: AssemblyCopyright("Copyright © Contoso Devices")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.4.0.0")]
[assembly: AssemblyFileVersion("1.4.0.0")]
