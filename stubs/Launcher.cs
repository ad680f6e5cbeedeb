// Stand-in for .NET's raising of SerialPort.DataReceived, which Mono never raises. Starts the
// program's own Main and, while its main form's serialPort is open and holds unread bytes, raises
// that event the way .NET does: on a pool thread, one at a time.
//
// Usage: mono Launcher.exe path/to/eX_Mars_Cube.exe
using System;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

public static class Launcher
{
    /// <summary>
    /// Runs the program in a domain of its own, so that its folder, its config and its entry
    /// assembly (Application.StartupPath) are its own, and starts the watcher there first.
    /// </summary>
    [STAThread]
    private static void Main(string[] args)
    {
        string program = Path.GetFullPath(args[0]);
        AppDomain domain = AppDomain.CreateDomain("program", null, new AppDomainSetup
        {
            ApplicationBase = Path.GetDirectoryName(program),
            ConfigurationFile = program + ".config"
        });
        ((Watcher)domain.CreateInstanceFromAndUnwrap(typeof(Launcher).Assembly.Location, "Watcher")).Start();
        domain.ExecuteAssembly(program);
    }
}

public class Watcher : MarshalByRefObject
{
    public void Start()
    {
        new Thread(RaiseDataReceived) { IsBackground = true }.Start();
    }

    private static void RaiseDataReceived()
    {
        MethodInfo onDataReceived = typeof(SerialPort).GetMethod("OnDataReceived",
            BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
        object chars = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
            BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialData.Chars }, null);
        SerialPort port = null;
        AutoResetEvent raised = new AutoResetEvent(false);

        while (true)
        {
            Thread.Sleep(5);
            try
            {
                if (port == null && Application.OpenForms.Count > 0)
                {
                    Form form = Application.OpenForms[0];
                    port = (SerialPort)form.GetType().GetField("serialPort", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                }
                if (port == null || !port.IsOpen || port.BytesToRead == 0)
                {
                    continue;
                }
            }
            catch (Exception)
            {
                // The program closed the port in between.
                continue;
            }

            ThreadPool.QueueUserWorkItem(state =>
            {
                try { onDataReceived.Invoke(port, new object[] { chars }); }
                finally { raised.Set(); }
            });
            raised.WaitOne();
        }
    }
}
