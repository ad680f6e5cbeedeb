using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("eX-Mars Cube")]
[assembly: AssemblyDescription("Links Scratch 2 Offline to a robotic cube: Scratch's blocks become commands sent to the cube over its serial port, and the cube's state comes back to Scratch's reporters.")]
[assembly: AssemblyVersion("1.1.2")]
[assembly: AssemblyFileVersion("1.1.2")]
[assembly: InternalsVisibleTo("eX_Mars_Cube.Tests")]
