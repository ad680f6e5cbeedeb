/*
 * Runs a borderless window that links a local server to a cube on a serial port. Server messages
 * reach DecodingServerMessage_Event, which splits them on '/', turns each command into a packet
 * built by protocols and sends it through SerialPort_DataTransmit. EncodingServerMessage_Event
 * answers with a text report of the cube state that protocols holds. A background worker scans the
 * serial ports until one answers a sensing request with a valid short frame, then checks once a
 * second that the port is still there. Incoming bytes build up in tempBuffer on the port's event
 * thread, are cut into frames in receivedBuffer and decoded by protocols. The worker, the port
 * event, the server callbacks and the UI all share portStatusFlag, dataCount and both buffers.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Threading;
namespace eX_Mars_Cube
{
    public partial class MainForm : Form
    {
        #region << Value >>

        /// <summary>
        /// Raises the two events wired in MainForm_Load: one carrying client command strings, and
        /// one asking for the state report.
        /// </summary>
        private readonly Server server = new Server();
        /// <summary>
        /// Builds outgoing packets, translates command words into numbers and keeps the decoded
        /// cube state that the report reads back.
        /// </summary>
        private readonly Protocols protocols = new Protocols();

        /// <summary>
        /// Set only while aboutFormOpenState is true, so About_button_Click shows at most one
        /// AboutForm at a time.
        /// </summary>
        private AboutForm aboutForm;
        private bool aboutFormOpenState = false;

        /// <summary>
        /// WndProc treats the bottom-right square of this many pixels as the resize grip.
        /// </summary>
        private const int grip = 16;      // Grip size
        /// <summary>
        /// WndProc treats clicks in the top band of this many pixels as title-bar drags.
        /// </summary>
        private const int caption = 32;   // Caption bar height;

        private readonly string messageTitle = "eX-Mars Cube";

        /// <summary>
        /// Set by ChangeFormSize when it maximizes and cleared when it restores;
        /// Title_panel_MouseMove reads it.
        /// </summary>
        private bool formMaxSizeFlag = false;
        /// <summary>
        /// Number of bytes in tempBuffer waiting to be split into frames. SerialPort_DataReceived
        /// adds to it, and Extraction_receivedData and InitializeBuffer take it down.
        /// </summary>
        private int dataCount = 0;

        /// <summary>
        /// Raw receive area. SerialPort_DataReceived never writes past its 500 bytes.
        /// </summary>
        private readonly byte[] tempBuffer = new byte[500];
        /// <summary>
        /// Holds the last frame found, 21 or 7 bytes at the front, and is handed to
        /// protocols.DecodingPacket. The worker also reads bytes 0 and 6 of it to spot a cube.
        /// </summary>
        private readonly byte[] receivedBuffer = new byte[70];

        /// <summary>
        /// True while a port has answered the probe. The worker sets and clears it, and the poll
        /// branch sends sensing requests only while it is true.
        /// </summary>
        private bool portStatusFlag = false;
        /// <summary>
        /// Scratch flag for the worker's once-a-second check that the port is still present.
        /// </summary>
        private bool checkPortFlag = false;

        /// <summary>
        /// Kept as a field between calls; DelayforWaitReceivedData returns it to 0 each time it
        /// finishes.
        /// </summary>
        private int delayLoopCount = 0;

        /// <summary>
        /// Counts poll messages so that only every sixth one sends a sensing request.
        /// </summary>
        private long pollCount = 0;

        #endregion << Value >>
        public MainForm()
        {
            InitializeComponent();
            // With ResizeRedraw set, the form repaints fully whenever it is resized.
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        #region << Form Event Handler>>

        private void MainForm_Load(object sender, EventArgs e)
        {
            // A single struct is filled first for the read and then again for the write.
            IniFile.IniStruct iniFile = new IniFile.IniStruct();

            // Template settings in the program folder; it is copied over the per-user copy on
            // every load.
            string originalSystemFilePath = Path.Combine(Application.StartupPath, @"setting\system.ini");
            string systemFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\eX-Mars Cube\eX-Mars cube Scratch\system.ini";
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\eX-Mars Cube\eX-Mars cube Scratch";

            // Handlers are attached before server.Start, so the server has both callbacks from its
            // first message.
            server.ClientMessageEvent += DecodingServerMessage_Event;
            server.SerialPortMessageEvent += EncodingServerMessage_Event;
            server.Start();

            // Starts the port scan loop in SerialPort_backgroundWorker_DoWork. It waits 500 ms
            // before its first scan.
            serialPort_backgroundWorker.RunWorkerAsync();

            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            // Overwrite is set to true, so the user's system.ini is replaced by the template each
            // time the form loads.
            File.Copy(originalSystemFilePath, systemFilePath, true);

            iniFile.Section = "Process";
            iniFile.Key = "First";
            iniFile.Size = 255;
            iniFile.Path = systemFilePath;

            // When the stored value is not this fixed string, the blank project template is copied
            // into the user folder and the string is written back under the Version key.
            if (IniFile.ReadIniData(iniFile) != "1.1.2")
            {
                string originalWorksPath = Path.Combine(Application.StartupPath, @"works\Untitled.sb2");
                string worksPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\eX-Mars Cube\eX-Mars cube Scratch\Untitled.sb2";

                File.Copy(originalWorksPath, worksPath, true);

                iniFile.Section = "Process";
                iniFile.Key = "Version";
                iniFile.Size = 16;
                iniFile.Data = "1.1.2";
                iniFile.Path = systemFilePath;

                IniFile.WriteIniData(iniFile);
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the server first so that no more commands try to write to the port while it is
            // closing.
            server.Stop();
            // Only sets the cancel request. DoWork never reads it, and the 10 ms sleep below is
            // the only wait before the port is closed.
            serialPort_backgroundWorker.CancelAsync();

            Thread.Sleep(10);

            if (serialPort.IsOpen)
            {
                // Errors from closing are ignored so that they cannot block the form from closing.
                try { serialPort.Close(); }
                catch { }
            }
        }
        /// <summary>
        /// Gives the borderless form a drag area and a resize grip by answering the Win32 hit-test
        /// message itself.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // WM_NCHITTEST. The screen point is packed into LParam and is turned into client
            // coordinates below.
            if (m.Msg == 0x84)
            {
                Point cursor = new Point(m.LParam.ToInt32());
                cursor = this.PointToClient(cursor);

                // Any point in the top 32 pixels answers as the caption, so dragging there moves
                // the window. This is tested before the grip, so the caption wins in very small
                // windows.
                if (cursor.Y < caption)
                {
                    m.Result = (IntPtr)2;
                    return;
                }

                // The bottom-right 16×16 corner answers as the bottom-right sizing border. Every
                // other point falls through to the default handling.
                if (cursor.X >= this.ClientSize.Width - grip && cursor.Y >= this.ClientSize.Height - grip)
                {
                    m.Result = (IntPtr)17;
                    return;
                }
            }
            base.WndProc(ref m);
        }
        #endregion << Form Event Handler>>

        #region << TitleBar Control >>

        private void MinimumSize_button_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void MaximumSize_button_Click(object sender, EventArgs e)
        {
            ChangeFormSize();
        }

        private void Exit_button_Click(object sender, EventArgs e)
        {
            // Closes the About window first so it does not stay open after this form is gone.
            if(aboutFormOpenState)
            {
                aboutForm.Close();
            }

            Close();
        }

        private void Title_panel_MouseMove(object sender, MouseEventArgs e)
        {
            // Puts back image 1 ("normal_16x16.png") whenever the window is neither maximized by
            // the drag control nor by ChangeFormSize.
            if ((!title_dragControl.FormMaximumFlag) && (!formMaxSizeFlag))
                maximumSize_button.ImageIndex = 1;
        }

        private void Title_panel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Sets the button image from the drag control's flag, choosing image 1 when the flag
            // is set and image 2 ("maximize_16x16.png") when it is not.
            if (title_dragControl.FormMaximumFlag)
            {
                maximumSize_button.ImageIndex = 1;
            }
            else
            {
                maximumSize_button.ImageIndex = 2;
            }
        }

        #endregion << TitleBar Control >>

        #region << Button Click Event >>
        private void Create_button_Click(object sender, EventArgs e)
        {
            // Moves the white side_panel bar beside the clicked menu button. Each menu handler
            // does the same.
            side_panel.Height = create_button.Height;
            side_panel.Top = create_button.Top;
            // Only a Yes answer goes on; No leaves the project untouched and opens nothing.
            if (MessageBox.Show("The current project is deleted and a new project is created. Would you like to continue?", messageTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string originalWorksPath = Path.Combine(Application.StartupPath, @"works\Untitled.sb2");
                string worksPath;
                string worksFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\eX-Mars Cube\eX-Mars cube Scratch";

                worksPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\eX-Mars Cube\eX-Mars cube Scratch\Untitled.sb2";
                if (!Directory.Exists(worksFolderPath))
                {
                    Directory.CreateDirectory(worksFolderPath);
                }

                // Overwrites the user's Untitled.sb2 with the template, dropping any saved work,
                // and then opens it.
                File.Copy(originalWorksPath, worksPath, true);

                OpenScratch();
            }
        }

        private void Play_button_Click(object sender, EventArgs e)
        {
            side_panel.Height = play_button.Height;
            side_panel.Top = play_button.Top;
            OpenScratch();
        }        

        private void Install_button_Click(object sender, EventArgs e)
        {
            side_panel.Height = install_button.Height;
            side_panel.Top = install_button.Top;

            // Opens the download page through the shell, so the default browser handles it.
            System.Diagnostics.Process.Start("https://scratch.mit.edu/download/scratch2");
        }

        private void About_button_Click(object sender, EventArgs e)
        {
            side_panel.Height = about_button.Height;
            side_panel.Top = about_button.Top;

            if (!aboutFormOpenState)
            {
                // Places the About window at a fixed offset from this form's top-left corner and
                // makes this form its owner.
                aboutForm = new AboutForm
                {
                    Location = new Point(Location.X + 163, Location.Y + 93),
                    Owner = this
                };
                // AboutForm raises this event from its exit button, which clears the flag so About
                // can be opened again.
                aboutForm.ExitButtonClick += new AboutForm.ExitButtonClick_EventHandler(AboutForm_ExitButton_Click);
                aboutFormOpenState = true;
                aboutForm.Show();
            }
        }

        private void AboutForm_ExitButton_Click()
        {
            aboutFormOpenState = false;
        }

        private void Homepage_button_Click(object sender, EventArgs e)
        {
            // Starts the link through the shell. Failures are not caught here.
            System.Diagnostics.Process.Start("http://www.product-home.example");
        }
        private void Youtube_button_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.youtube.com/channel/CHANNEL_ID/featured");
        }
        #endregion << Button Click Event >>

        #region << Private Method >>
        /// <summary>
        /// Toggles between normal and maximized, keeping the button image and formMaxSizeFlag in
        /// step. A minimized window is left alone.
        /// </summary>
        private void ChangeFormSize()
        {
            if (WindowState == FormWindowState.Normal)
            {
                maximumSize_button.ImageIndex = 2;
                WindowState = FormWindowState.Maximized;
                formMaxSizeFlag = true;
            }
            else if (WindowState == FormWindowState.Maximized)
            {
                maximumSize_button.ImageIndex = 1;
                WindowState = FormWindowState.Normal;
                formMaxSizeFlag = false;
            }
        }
        /// <summary>
        /// Opens the project through its file association and waits until that program is idle,
        /// unless a running one took the file. If the file is missing, a message asks the user to
        /// run Create first; any other failure shows its own message.
        /// </summary>
        private void OpenScratch()
        {
            string scratchPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\eX-Mars Cube\eX-Mars cube Scratch\Untitled.sb2";
            try
            {
                // Process.Start returns null when an already running program takes the file, so
                // WaitForInputIdle runs only on a process that was just started.
                System.Diagnostics.Process.Start(scratchPath)?.WaitForInputIdle();
            }
            catch (Exception exception)
            {
                // Shows the exception text only if the file exists; otherwise it shows the Create
                // hint.
                MessageBox.Show(File.Exists(scratchPath) ? exception.Message : "There is no scratch file. Please click Create button first.", messageTitle);
            } 
        }
        #endregion << Private Method >>

        #region << Server Handler >>
        /// <summary>
        /// The command name is the second '/'-separated field, and arguments start at the fourth. A
        /// message with fewer fields throws IndexOutOfRangeException, and a bad number throws from
        /// int.Parse.
        /// </summary>
        private void DecodingServerMessage_Event(string message)
        {
            string[] stringSplit = message.Split('/');
            bool delayChecker = false;
            long delayTime = 0;

            // Poll example: counts 0 to 4 are incremented, and at 5 a sensing request 7 is sent
            // and the count resets, so one request goes out per six polls while connected.
            if (string.Compare("poll", stringSplit[1]) == 0)
            {
                if (portStatusFlag)
                {
                    if (pollCount >= 5)
                    {
                        SerialPort_DataTransmit(protocols.MakePacket_SensingRequest(7));
                        pollCount = 0;
                    }
                    else
                    {
                        pollCount++;
                    }
                }
            }
            else if(string.Compare("reset_all", stringSplit[1]) != 0)
            {
                pollCount = 0;
                if (string.Compare("w.SetExitMode", stringSplit[1]) == 0)
                {
                    SerialPort_DataTransmit(protocols.MakePacket_SetExitMode());
                }
                else if (string.Compare("w.SetMenu", stringSplit[1]) == 0)
                {
                    int menu = int.Parse(stringSplit[3]);
                    int depth = int.Parse(stringSplit[4]);

                    SerialPort_DataTransmit(protocols.MakePacket_SetMenu(menu, depth));
                }
                else if (string.Compare("w.SetPlayMode", stringSplit[1]) == 0)
                {
                    // Each w.Set... branch turns its word argument into a number through protocols
                    // and sends one packet.
                    int playMode = protocols.Translation_ToIntPlayMode(stringSplit[3]);

                    SerialPort_DataTransmit(protocols.MakePacket_SetPlayMode(playMode));
                }
                else if (string.Compare("w.SetUserMode", stringSplit[1]) == 0)
                {
                    int userMode = protocols.Translation_ToIntUserMode(stringSplit[3]);

                    SerialPort_DataTransmit(protocols.MakePacket_SetUserMode(userMode));
                }
                else if (string.Compare("w.SetBrakeStatus", stringSplit[1]) == 0)
                {
                    int brakeStatus = protocols.Translation_ToIntBrakeStatus(stringSplit[3]);

                    SerialPort_DataTransmit(protocols.MakePacket_SetBrakeStatus(brakeStatus));
                }
                else if (string.Compare("w.SetInitColor", stringSplit[1]) == 0)
                {
                    SerialPort_DataTransmit(protocols.MakePacket_SetInitColor());
                }
                else if (string.Compare("w.WriteCenterColor", stringSplit[1]) == 0)
                {
                    int faceName = protocols.Translation_ToIntFaceName(stringSplit[3]);
                    int color = protocols.Translation_ToIntColorName(stringSplit[4]);

                    SerialPort_DataTransmit(protocols.MakePacket_WriteCenterColor(faceName, color));
                }
                else if (string.Compare("w.WriteCellColor", stringSplit[1]) == 0)
                {
                    int faceName = protocols.Translation_ToIntFaceName(stringSplit[3]);

                    int color1 = protocols.Translation_ToIntColorName(stringSplit[4]);
                    int color2 = protocols.Translation_ToIntColorName(stringSplit[5]);
                    int color3 = protocols.Translation_ToIntColorName(stringSplit[6]);
                    int color4 = protocols.Translation_ToIntColorName(stringSplit[7]);
                    int color5 = protocols.Translation_ToIntColorName(stringSplit[8]);
                    int color6 = protocols.Translation_ToIntColorName(stringSplit[9]);
                    int color7 = protocols.Translation_ToIntColorName(stringSplit[10]);
                    int color8 = protocols.Translation_ToIntColorName(stringSplit[11]);

                    // The face is in field 3, and the eight cell colours are in fields 4 through
                    // 11.
                    SerialPort_DataTransmit(protocols.MakePacket_WriteCellColor(faceName, color1, color2, color3, color4, color5, color6, color7, color8));
                }
                else if (string.Compare("w.WritePosDirTor", stringSplit[1]) == 0)
                {
                    int faceName = protocols.Translation_ToIntFaceName(stringSplit[3]);
                    int position = int.Parse(stringSplit[4]);
                    int direction = protocols.Translation_ToIntDirectionToProtocols(stringSplit[5]);
                    int torque = int.Parse(stringSplit[6]);

                    SerialPort_DataTransmit(protocols.MakePacket_WritePosDirTor(faceName, position, direction, torque));
                }
                else if (string.Compare("w.WriteRotateLED", stringSplit[1]) == 0)
                {
                    int faceName = protocols.Translation_ToIntFaceName(stringSplit[3]);
                    string direction = stringSplit[5];
                    int rotation = protocols.Translation_ToIntRotationToProtocols(stringSplit[4]);

                    // A direction of "CCW" adds 8 to the rotation code. Any other text keeps the
                    // code from the translation.
                    if (string.Compare("CCW", direction) == 0)
                    {
                        rotation += 8;
                    }

                    SerialPort_DataTransmit(protocols.MakePacket_WriteRotateLED(faceName, rotation));
                }
                else if (string.Compare("w.WriteRotateFace", stringSplit[1]) == 0)
                {
                    int faceName = protocols.Translation_ToIntFaceName(stringSplit[3]);
                    string direction = stringSplit[5];
                    int rotation = protocols.Translation_ToIntRotationToProtocols(stringSplit[4]);

                    if (string.Compare("CCW", direction) == 0)
                    {
                        rotation += 8;
                    }

                    SerialPort_DataTransmit(protocols.MakePacket_WriteRotateFace(faceName, rotation));
                }
                else if (string.Compare("w.WriteRotateFaces", stringSplit[1]) == 0)
                {
                    // Two moves in one packet. Face, rotation and direction are in fields 3–5 for
                    // the first move and 6–8 for the second.
                    int faceName0 = protocols.Translation_ToIntFaceName(stringSplit[3]);
                    int faceName1 = protocols.Translation_ToIntFaceName(stringSplit[6]);
                    string direction0 = stringSplit[5];
                    string direction1 = stringSplit[8];
                    int rotation0 = protocols.Translation_ToIntRotationToProtocols(stringSplit[4]);
                    int rotation1 = protocols.Translation_ToIntRotationToProtocols(stringSplit[7]);

                    if (string.Compare("CCW", direction0) == 0)
                    {
                        rotation0 += 8;
                    }

                    if (string.Compare("CCW", direction1) == 0)
                    {
                        rotation1 += 8;
                    }

                    SerialPort_DataTransmit(protocols.MakePacket_WriteRotateFaces(faceName0, rotation0, faceName1, rotation1));
                }
                else if (string.Compare("w.WriteSolve", stringSplit[1]) == 0)
                {
                    // The face is chosen from fields 5 and 3 together, and the rotation starts at
                    // code 3.
                    int faceName = protocols.Translation_ToIntSolveFace(stringSplit[5], stringSplit[3]);
                    int rotation = 3;

                    try
                    {
                        // Field 4 is seconds in invariant culture. For example, "0.5" gives 500
                        // ms. A parse failure leaves delayTime at 0.
                        delayTime = (int)(float.Parse(stringSplit[4], CultureInfo.InvariantCulture) * 1000f);
                    }
                    catch { }

                    // A five-character move string selects the +8 rotation code, the same offset
                    // that CCW adds elsewhere.
                    if (stringSplit[3].Length == 5)
                    {
                        rotation += 8;
                    }

                    SerialPort_DataTransmit(protocols.MakePacket_WriteRotateFace(faceName, rotation));

                    delayChecker = true;
                }
                else if (string.Compare("w.WritePlayNote", stringSplit[1]) == 0)
                {
                    int note = protocols.Translation_ToIntNote(stringSplit[3]);
                    int faceName = 0;
                    int rotation = 3;

                    try
                    {
                        delayTime = (int)(float.Parse(stringSplit[4], CultureInfo.InvariantCulture) * 1000f);
                    }
                    catch { }


                    // Note 12 sends no packet but still waits. Other notes map in pairs to faces
                    // 0–5, and an odd note adds 8. For example, note 5 gives face 2, rotation 11.
                    if (note != 12)
                    {
                        if (note % 2 == 1)
                        {
                            rotation += 8;
                        }

                        switch (note)
                        {
                            case 0:
                            case 1:
                                faceName = 0; //Green
                                break;

                            case 2:
                            case 3:
                                faceName = 1; //Blue
                                break;

                            case 4:
                            case 5:
                                faceName = 2; //White
                                break;

                            case 6:
                            case 7:
                                faceName = 3; //Yellow
                                break;

                            case 8:
                            case 9:
                                faceName = 4; //Red
                                break;

                            case 10:
                            case 11:
                                faceName = 5; //Orange
                                break;
                        }

                        SerialPort_DataTransmit(protocols.MakePacket_WriteRotateFace(faceName, rotation));
                    }

                    delayChecker = true;
                }
                else if (string.Compare("w.WriteGetRecord", stringSplit[1]) == 0)
                {
                    int recordIndex = protocols.Translation_ToIntRecordIndex(stringSplit[3]);

                    SerialPort_DataTransmit(protocols.MakePacket_WriteGetRecord(recordIndex));
                }
                else if (string.Compare("w.WriteRecordDice", stringSplit[1]) == 0)
                {
                    // Asks for record index 7, the same index that the report's RecordDice line
                    // reads. WriteAutoSolve below sends the same packet.
                    int index = 7;
                    SerialPort_DataTransmit(protocols.MakePacket_WriteGetRecord(index));
                }
                else if (string.Compare("w.WriteAutoSolve", stringSplit[1]) == 0)
                {
                    int index = 7;
                    SerialPort_DataTransmit(protocols.MakePacket_WriteGetRecord(index));
                }


                if (delayChecker)
                {
                    // Subtracts the 5 ms that SerialPort_DataTransmit already waited. With
                    // delayTime 0, Delay(-5) returns at once.
                    Delay(delayTime - 5);
                }
            }
        }

        /// <summary>
        /// Builds the report line by line in the form "r.Name/args value". It holds 54 cell lines,
        /// 6 whole-face lines with nine comma-separated values, 6 rotation lines, 48 record lines
        /// and one RecordDice line.
        /// </summary>
        private string EncodingServerMessage_Event()
        {
            string message = "";

            for (int faceValue = 0; faceValue < 6; faceValue++)
            {
                for (int cellValue = 0; cellValue < 9; cellValue++)
                {
                    message += "r.FaceColorCell/"
                        + protocols.Translation_ToStringFaceValue(faceValue) + "/" + cellValue.ToString()
                        + " " + protocols.Translation_ToStringCellValue(faceValue, cellValue) + "\n";
                }
            }
            for (int faceValue = 0; faceValue < 6; faceValue++)
            {
                message += "r.FaceColor/"
                    + protocols.Translation_ToStringFaceValue(faceValue) + " ";
                for (int cellValue = 0; cellValue < 9; cellValue++)
                {
                    message += protocols.Translation_ToStringCellValue(faceValue, cellValue);
                    // Puts commas only between the nine values, not after the last.
                    if (cellValue != 8)
                    {
                        message += ",";
                    }
                }
                message += "\n";
            }
            for (int faceValue = 0; faceValue < 6; faceValue++)
            {
                message += "r.FaceRotation/"
                    + protocols.Translation_ToStringFaceValue(faceValue) + " "
                    + protocols.Translation_ToStringDirection(faceValue) + "\n";
            }
            for (int recordTimeValue = 0; recordTimeValue < 6; recordTimeValue++)
            {
                for (int recordIndex = 0; recordIndex < 8; recordIndex++)
                {
                    message += "r.Record/"
                        + protocols.Translation_ToStringRecordTime(recordTimeValue) + "/"
                        + protocols.Translation_ToStringRecordIndex(recordIndex)
                        + " " + protocols.GetRecord(recordIndex, recordTimeValue).ToString() + "\n";
                }
            }

            message += "r.RecordDice/" + protocols.Translation_ToStringRecordTime(5) + " "
                + protocols.GetRecord(7, 5).ToString() + "\n";

            return message;
        }
        #endregion << Server Handler >>

        #region << Serial Port Method>>

        /*==========Serial Port Thread==========*/
        private void SerialPort_backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Thread.Sleep(500);
            // The loop has no exit, so DoWork ends only if an exception escapes it, which then
            // runs RunWorkerCompleted.
            while (true)
            {

                if (!portStatusFlag)
                {
                    String[] ports = SerialPort.GetPortNames();    // 포트 리스트를 가져옴

                    foreach (string port in ports)                  // 리스트에 있는 포트로 Open
                    {
                        // Closes the port left from the previous candidate before renaming it,
                        // since PortName cannot change while the port is open.
                        if (serialPort.IsOpen)
                        {
                            serialPort.Close();
                        }

                        serialPort.PortName = port;
                        try
                        {
                            serialPort.Open();
                            serialPort.DiscardInBuffer();
                        }
                        catch (System.UnauthorizedAccessException)
                        {
                            // This runs on the worker thread, so the dialog blocks the scan until
                            // it is dismissed.
                            MessageBox.Show("UnauthorizedAccessException : Unable to access port " + port, messageTitle, MessageBoxButtons.OKCancel);
                        }
                        catch (IOException)
                        {
                            // A busy or vanished port is skipped, and the scan goes on.
                        }

                        if (serialPort.IsOpen)
                        {
                            // Probes the port, then waits about 500 ms so that
                            // SerialPort_DataReceived, on its own thread, can fill receivedBuffer
                            // with a reply.
                            SerialPort_DataTransmit(protocols.MakePacket_SensingRequest(1));

                            DelayforWaitReceivedData(500);

                            // A reply counts as a cube when the extracted 7-byte frame starts with
                            // 0 and ends with 0x5A. The match leaves the port open and stops the
                            // scan.
                            if (receivedBuffer[0] == 0 && receivedBuffer[6] == 0x5A)  // 연결된 eX-Mars Cube가 있는지 확인
                            {
                                portStatusFlag = true;
                                WriteLabelText(comportConnect_label, "eX-Mars Cube Connected");
                                break;
                            }
                            WriteLabelText(comportConnect_label, "Finding eX-Mars Cube...");

                            try
                            {
                                serialPort.Close();
                            }
                            catch
                            { }

                            // Clears the failed probe's bytes and dataCount so they cannot pass
                            // the next port's check.
                            InitializeBuffer(receivedBuffer);
                        }
                    }

                    if (!portStatusFlag)
                    {
                        // Waits 6 seconds after a full pass with no cube before scanning again.
                        Thread.Sleep(6000);
                    }
                }
                else
                {
                    // While connected, checks once a second that the port is still listed and
                    // open. Losing either clears the cube's last reply and sends the loop back to
                    // scanning.
                    checkPortFlag = false;
                    foreach (string port in SerialPort.GetPortNames())
                    {
                        if (port == serialPort.PortName)
                        {
                            if (serialPort.IsOpen)
                            {
                                checkPortFlag = true;
                                break;
                            }
                        }
                    }
                    if (!checkPortFlag)
                    {
                        portStatusFlag = false;
                        InitializeBuffer(receivedBuffer);
                        WriteLabelText(comportConnect_label, "eX-Mars Cube Disconnected");
                    }
                    Thread.Sleep(1000);
                }
            }
        }

        private void SerialPort_backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs only after DoWork has ended, so no scanning goes on after this.
            WriteLabelText(comportConnect_label, "Please restart the program");
        }

        /// <summary>
        /// Runs on the serial port's event thread, not the UI thread. It appends incoming bytes to
        /// tempBuffer starting at dataCount. It and InitializeBuffer, which the worker thread calls,
        /// hold the form's lock, so neither sees the other's count and buffers half changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void SerialPort_DataReceived(Object sender, SerialDataReceivedEventArgs e)
        {
            // Reads the count once. Bytes that arrive later are left for the next event.
            int receivedDataSize = serialPort.BytesToRead;

            if (dataCount < 0)
            {
                dataCount = 0;
            }

            // Reads no more than the space left in tempBuffer. For example, with dataCount 490 and
            // 30 bytes waiting, it reads 10 and leaves the rest in the port.
            if (receivedDataSize > tempBuffer.Length - dataCount)
            {
                receivedDataSize = tempBuffer.Length - dataCount;
            }

            for (int ix = dataCount; ix < dataCount + receivedDataSize; ix++)
            {
                tempBuffer[ix] = (byte)(serialPort.ReadByte());
            }

            dataCount += receivedDataSize;

            // Both branches do the same work. Extraction_receivedData itself picks the 21- or
            // 7-byte frame size from dataCount.
            if (dataCount >= 21)
            {
                Extraction_receivedData();
                protocols.DecodingPacket(receivedBuffer);
            }
            else if (dataCount >= 7)
            {
                Extraction_receivedData();
                protocols.DecodingPacket(receivedBuffer);
            }
            // Starts over from the front when the count stays at 420 or above after extraction.
            if (dataCount >= 420)
            {
                dataCount = 0;
            }

        }

        private void SerialPort_DataTransmit(byte[] buffer)
        {
            // When the port is closed, the packet is dropped without error, but the 5 ms wait
            // still happens.
            if (serialPort.IsOpen)
            {
                serialPort.Write(buffer, 0, buffer.Length);
            }

            Delay(5);
        }

        private void WriteLabelText(Label label, string str)
        {
            if(string.IsNullOrEmpty(str))
            {
                return;
            }

            try
            {
                // Invoke runs the assignment on the UI thread and blocks the caller until it is
                // done.
                MethodInvoker method = delegate ()
                {
                    label.Text = str;
                };
                Invoke(method);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs interval + 1 one-millisecond sleeps, so it waits at least about interval ms. It
        /// does not watch for data.
        /// </summary>
        private void DelayforWaitReceivedData(long interval)
        {
            while (true)
            {
                delayLoopCount++;

                if (delayLoopCount > interval)
                {
                    delayLoopCount = 0;
                    break;
                }

                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Busy-waits in 1 ms sleeps. Because the test is &lt;=, Delay(5) waits at least 5 ms.
        /// </summary>
        private void Delay(long milliseconds)
        {
            // Uses wall-clock ticks, so elapsed time is checked against real time rather than a
            // count of sleeps. A negative argument returns at once.
            long startTicks = DateTime.Now.Ticks;

            while ((DateTime.Now.Ticks - startTicks) / TimeSpan.TicksPerMillisecond <= milliseconds)
            {
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Finds frames that start with 0 and end with 0x5A, 21 bytes long or 7 when fewer than 21
        /// bytes are waiting. Each match overwrites receivedBuffer, so only the last frame found is
        /// decoded.
        /// </summary>
        private void Extraction_receivedData()
        {
            int packetSplitCount = 0;

            if (dataCount >= 21)
            {
                while (true)
                {
                    // Without a match, the scan runs to the end of tempBuffer. That leaves
                    // packetSplitCount at 480 here, or 494 in the 7-byte branch, and drives
                    // dataCount negative below.
                    if (packetSplitCount + 20 >= tempBuffer.Length)
                    {
                        break;
                    }

                    if ((tempBuffer[packetSplitCount] == 0) && (tempBuffer[packetSplitCount + 20] == 0x5A))
                    {
                        for (int ix = 0; ix < 21; ix++)
                        {
                            receivedBuffer[ix] = tempBuffer[packetSplitCount + ix];
                        }

                        // Moves to the frame's last byte. The increment at the loop end then steps
                        // past it.
                        packetSplitCount += 20;

                        // Stops once fewer than a full frame's bytes remain past this frame.
                        if (dataCount - (packetSplitCount + 1) < 21)
                        {
                            break;
                        }
                    }

                    packetSplitCount++;
                }
            }
            else if (dataCount >= 7)
            {
                while (true)
                {
                    if (packetSplitCount + 6 >= tempBuffer.Length)
                    {
                        break;
                    }

                    if ((tempBuffer[packetSplitCount] == 0) && (tempBuffer[packetSplitCount + 6] == 0x5A))
                    {
                        for (int ix = 0; ix < 7; ix++)
                        {
                            receivedBuffer[ix] = tempBuffer[packetSplitCount + ix];
                        }

                        packetSplitCount += 6;

                        // Example: a single 7-byte frame at offset 0 leaves packetSplitCount 6,
                        // and 7 − 7 = 0 < 7 stops the scan.
                        if (dataCount - (packetSplitCount + 1) < 7)
                        {
                            break;
                        }
                    }

                    packetSplitCount++;
                }
            }

            // Takes the scanned bytes plus one off the count, leaving 0 after the first 21-byte
            // frame at offset 0 (21 - (20 + 1) = 0). The bytes left past the last frame, the start
            // of the next one, move down to the front, where the next receive appends. A negative
            // result is clamped to 0 on the next receive.
            dataCount -= packetSplitCount + 1;
            if (dataCount > 0)
            {
                Array.Copy(tempBuffer, packetSplitCount + 1, tempBuffer, 0, dataCount);
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void InitializeBuffer(byte[] buffer)
        {
            // Resetting dataCount also drops any partial frame waiting in tempBuffer.
            dataCount = 0;
            for (int i = 0; i < buffer.Length; i++)
            {
                buffer[i] = 0;
            }
        }

        /// <summary>
        /// Makes the two boxes act as a pair: clicking one unchecks the other, and it forces the
        /// clicked box back on, so a second click leaves it checked.
        /// </summary>
        private void UsbCheckBox_Click(object sender, EventArgs e)
        {
            if(byteCheckBox.Checked)
            {
                byteCheckBox.Checked = false;
            }

            usbCheckBox.Checked = true;

            // Later packets from protocols use the chosen format. ByteProtocol is the start-up
            // choice, matching byteCheckBox being checked in the designer.
            protocols.PacketType = Protocols.PacketTypeEnum.UsbProtocol;
        }

        private void ByteCheckBox_Click(object sender, EventArgs e)
        {
            if (usbCheckBox.Checked)
            {
                usbCheckBox.Checked = false;
            }

            byteCheckBox.Checked = true;

            protocols.PacketType = Protocols.PacketTypeEnum.ByteProtocol;
        }
        #endregion << Serial Port Method>>
    }
}
