/*
 * Lets a form be moved and maximized through a chosen inner control. Assigning SelectControl hooks
 * that control's mouse-move and double-click events. A left-button move releases mouse capture and
 * sends a message to the form that contains the control. A double-click toggles that form between
 * normal and maximized. maxSizeFlag records the last toggle and is exposed through FormMaximumFlag
 * for outside code to read or reset.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace eX_Mars_Cube
{
    internal class DragControl : Component
    {
        private Control handleControl = null;
        private bool maxSizeFlag = false;

        public Control SelectControl
        {
            get => this.handleControl;

            set
            {
                // SelectControl must be set before any events arrive, since both handlers find the
                // form through it; each assignment adds the handlers to the new control.
                this.handleControl = value;
                value.MouseMove += this.MouseMove;
                value.MouseDoubleClick += this.MouseDoubleClick;
            }
        }

        #region DllImport
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        #endregion

        #region Event Handling methods

        private void MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Any left-button drag clears the maximized flag.
                this.maxSizeFlag = false;
                ReleaseCapture();
                SendMessage(this.SelectControl.FindForm().Handle, 0xA1, 2, 0);
            }
        }

        private void MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Minimized forms match neither branch and are left unchanged.
            if(this.SelectControl.FindForm().WindowState == FormWindowState.Normal)
            {
                this.maxSizeFlag = true;
                this.SelectControl.FindForm().WindowState = FormWindowState.Maximized;
            }
            else if(this.SelectControl.FindForm().WindowState == FormWindowState.Maximized)
            {
                this.maxSizeFlag = false;
                this.SelectControl.FindForm().WindowState = FormWindowState.Normal;
            }
        }

        #endregion

        #region ReadOnly properties
        public FormWindowState WindowState 
        { 
            get; 
            private set; 
        }
        #endregion

        #region External properties
        public bool FormMaximumFlag
        {
            get => this.maxSizeFlag;
            set => this.maxSizeFlag = value;
        }
        #endregion
    }
}
