/*
 * Drives the built program end to end, checking the files it writes under HOME, the reporter lines
 * that /poll returns, and whether Scratch's commands reach a cube process. xUnit makes a new
 * instance for each test, so the constructor starts a fresh program process for every test and
 * Dispose kills it and removes its HOME folder. Cube tests start an external cube program and
 * collect its printed lines, which name the packets it received. A test passes once the expected
 * packet shows up there. The About window test builds its form inside the test process instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace eX_Mars_Cube.Tests
{
    /// <summary>
    /// Starts the real program with mono through the launcher and the preloads, as the README
    /// does, with HOME pointed at a temporary folder (Mono's Application.StartupPath is the folder
    /// of the exe that mono started, so the program runs in a process of its own). The tests share
    /// the server's port and /dev/ttyUSB0, so they run one after another.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// The test output folder, where Launcher.exe and eX_Mars_Cube.exe are expected.
        /// </summary>
        private static readonly string bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The stubs folder, four folders above the output folder, holds the preloaded libraries
        /// and the cube program.
        /// </summary>
        private static readonly string stubs = Path.GetFullPath(Path.Combine(bin, "..", "..", "..", "..", "stubs"));
        /// <summary>
        /// A random folder under the temp path, created by the constructor and deleted by Dispose.
        /// </summary>
        private readonly string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Process program;

        public MainFormTests()
        {
            Directory.CreateDirectory(home);
            // Both paths are quoted so that spaces in them survive. UseShellExecute must be false
            // for EnvironmentVariables to be applied.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "Launcher.exe") + "\" \"" + Path.Combine(bin, "eX_Mars_Cube.exe") + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["HOME"] = home;
            // LD_PRELOAD takes a space-separated list, so both libraries load into mono ahead of
            // the program.
            start.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(stubs, "libkernel32.so") + " " + Path.Combine(stubs, "libptyioctl.so");
            // Lets the dynamic loader find libraries from the stubs folder by name.
            start.EnvironmentVariables["LD_LIBRARY_PATH"] = stubs;
            program = Process.Start(start);
        }

        public void Dispose()
        {
            // The process is killed and waited for before its HOME folder is deleted, so nothing
            // is still writing there.
            program.Kill();
            program.WaitForExit();
            Directory.Delete(home, true);
        }

        /// <summary>
        /// Polls at most 300 times at 100 ms, about 30 seconds. It returns quietly on timeout, so
        /// the caller's own assert reports the failure.
        /// </summary>
        private static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// A reply with an error status arrives as a WebException that carries the response. That
        /// response is returned so callers can check its status code. A refused connection has no
        /// response and still throws.
        /// </summary>
        private static HttpWebResponse Get(string path)
        {
            try
            {
                return (HttpWebResponse)WebRequest.Create("http://127.0.0.1:50209" + path).GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                return (HttpWebResponse)e.Response;
            }
        }

        /// <summary>
        /// Returns null while the server is not yet listening or when it answers with a non-200
        /// status, so WaitFor can keep retrying.
        /// </summary>
        private static string Poll()
        {
            try
            {
                using (HttpWebResponse response = Get("/poll"))
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    return response.StatusCode == HttpStatusCode.OK ? reader.ReadToEnd() : null;
                }
            }
            catch (WebException)
            {
                return null;
            }
        }

        [Fact]
        public void Start_WritesVersion_AndCopiesTheStarterProject()
        {
            string folder = Path.Combine(home, "eX-Mars Cube", "eX-Mars cube Scratch");
            string systemIni = Path.Combine(folder, "system.ini");

            // Waits for the Version key rather than just the file, then expects the file to hold
            // exactly the section line and that key.
            WaitFor(() => File.Exists(systemIni) && File.ReadAllText(systemIni).Contains("Version"));

            Assert.Equal(new[] { "[Process]", "Version=1.1.2" }, File.ReadAllLines(systemIni));
            Assert.True(File.Exists(Path.Combine(folder, "Untitled.sb2")));
        }

        [Fact]
        public void Poll_AnswersTheReporterLines_AndABadArgumentGetsAnError()
        {
            string poll = null;
            // The first poll that succeeds also shows that the server is up.
            WaitFor(() => (poll = Poll()) != null);

            string[] lines = poll.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            // The count fits 6 faces × 9 cells, 6 face colour lines, 6 rotation lines, 6 record
            // times × 8 record indexes, and one dice line.
            Assert.Equal(54 + 6 + 6 + 48 + 1, lines.Length);
            // With no cube attached, cells 0..7 read Off (0), while cell 8 is always the face's
            // centre colour.
            Assert.Contains("r.FaceColorCell/Green/0 Off", lines);
            Assert.Contains("r.FaceColorCell/Blue/8 Blue", lines);
            // Cells 0..7 come first, then the centre colour.
            Assert.Contains("r.FaceColor/Red Off,Off,Off,Off,Off,Off,Off,Off,Red", lines);
            Assert.Contains("r.FaceRotation/Orange 0", lines);
            Assert.Contains("r.Record/Best/Dice 0", lines);
            Assert.Equal("r.RecordDice/Best 0", lines[lines.Length - 1]);

            // "four" is not a number, so the handler throws and the server replies with a 500
            // status.
            using (HttpWebResponse response = Get("/w.SetMenu/1/four/2"))
            {
                Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            }
            // The server still answers after a handler has failed.
            Assert.NotNull(Poll());
        }

        /// <summary>
        /// Starts the cube stand-in on /dev/ttyUSB0, with the given records, and collects the
        /// packets it prints.
        /// </summary>
        private static Process StartCube(List<string> printed, params string[] records)
        {
            // Record arguments are joined with spaces. Standard output is redirected so that each
            // printed line can be collected.
            Process cube = Process.Start(new ProcessStartInfo(Path.Combine(stubs, "cube"), string.Join(" ", records)) { UseShellExecute = false, RedirectStandardOutput = true });
            // Lines arrive on another thread, hence the lock. At the end of output e.Data is null,
            // which hasPrinted skips.
            cube.OutputDataReceived += (sender, e) => { lock (printed) { printed.Add(e.Data); } };
            cube.BeginOutputReadLine();
            return cube;
        }

        /// <summary>
        /// Waits for the program's probe, then past its 500 ms wait for a reply: only a port that
        /// the program kept as the cube's still takes Scratch's command.
        /// </summary>
        private static void AssertConnected(List<string> printed)
        {
            // Matches on the line's ending, so whatever is printed before the packet's name does
            // not matter.
            Func<string, bool> hasPrinted = packet => { lock (printed) { return printed.Exists(line => line != null && line.EndsWith(packet)); } };
            WaitFor(() => hasPrinted("SensingRequest face 1"));
            Thread.Sleep(1000);
            // Closing the response releases the connection, since the server handles one request
            // at a time.
            Get("/w.SetMenu/1/4/2").Close();
            // The path's 4 and 2 are expected to become the packet's menu and depth.
            WaitFor(() => hasPrinted("SetMenu menu 4 depth 2"));
            Assert.True(hasPrinted("SetMenu menu 4 depth 2"));
        }

        [Fact]
        public void CubeLostAndBack_IsFoundAgain_AndGetsScratchsCommands()
        {
            // Separate lists ensure that the first cube's lines cannot satisfy the second
            // connection check.
            List<string> first = new List<string>(), second = new List<string>();
            Process cube = StartCube(first);
            try
            {
                AssertConnected(first);

                // SIGTERM, so the cube removes its link and the port leaves the list.
                Process.Start("kill", cube.Id.ToString()).WaitForExit();
                // The kill command finishing does not mean the cube has exited, so the test waits
                // for the cube itself.
                cube.WaitForExit();
                // Gives the program two seconds after the cube exits before the new cube starts.
                Thread.Sleep(2000);

                // The variable now holds the second cube, so finally kills that one.
                cube = StartCube(second);
                AssertConnected(second);
            }
            finally
            {
                Process.Start("kill", cube.Id.ToString()).WaitForExit();
            }
        }

        [Fact]
        public void WriteGetRecord_FramesSplitAcrossReceives_AllReachThePoll()
        {
            List<string> printed = new List<string>();
            // Mode2 is record index 1 in Protocols' names. The six values 11 to 66 are the ones
            // the poll must later show for Mode2.
            Process cube = StartCube(printed, "1:0=11", "1:1=22", "1:2=33", "1:3=44", "1:4=55", "1:5=66");
            try
            {
                AssertConnected(printed);

                // The cube sends the six frames in pieces, so a receive holds one frame's end and
                // the next one's first six bytes.
                Get("/w.WriteGetRecord/1/Mode2").Close();
                string poll = null;
                // Best is record time 5, the last of the six, so its value showing up means the
                // whole set has been received.
                WaitFor(() => (poll = Poll()) != null && poll.Contains("r.Record/Best/Mode2 66"));

                // All six Mode2 lines must appear, in order from Latest to Best, each with its own
                // value.
                Assert.Equal(new[] { "r.Record/Latest/Mode2 11", "r.Record/Second/Mode2 22", "r.Record/Third/Mode2 33",
                    "r.Record/Fourth/Mode2 44", "r.Record/Fifth/Mode2 55", "r.Record/Best/Mode2 66" },
                    Array.FindAll(poll.Split('\n'), line => line.StartsWith("r.Record/") && line.Contains("/Mode2 ")));
            }
            finally
            {
                Process.Start("kill", cube.Id.ToString()).WaitForExit();
            }
        }

        [Fact]
        public void PortThatFailsToOpen_IsSkipped_AndTheCubeIsFoundOnALaterScan()
        {
            List<string> printed = new List<string>();
            // A listed port that Open fails on with an I/O error.
            Process.Start("ln", "-sf /nonexistent /dev/ttyUSB9").WaitForExit();
            // Stays null unless StartCube ran, so finally kills only a cube that was started.
            Process cube = null;
            try
            {
                // Lets the program's scans run for four seconds while only the broken port is
                // present, before the cube appears.
                Thread.Sleep(4000);
                cube = StartCube(printed);
                AssertConnected(printed);
            }
            finally
            {
                // Removes the link so that later tests never list this port.
                File.Delete("/dev/ttyUSB9");
                if (cube != null)
                {
                    Process.Start("kill", cube.Id.ToString()).WaitForExit();
                }
            }
        }

        [Fact]
        public void AboutWindow_ShowsTitleVersionAndDescription()
        {
            // The form is built in the test process, without the program. Its controls are private
            // fields, read by reflection by name.
            using (AboutForm aboutForm = new AboutForm())
            {
                aboutForm.Show();
                Func<string, string> text = name =>
                    ((Control)typeof(AboutForm).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(aboutForm)).Text;

                Assert.Equal("About eX-Mars Cube", text("aTitle_label"));
                // AssemblyVersion 1.1.2 is shown as a four-part System.Version.
                Assert.Equal("Version 1.1.2.0", text("aVersion_label"));
                // The text starts with AssemblyDescription's wording.
                Assert.StartsWith("Links Scratch 2 Offline to a robotic cube", text("description_textBox"));
                aboutForm.Close();
            }
        }
    }
}
