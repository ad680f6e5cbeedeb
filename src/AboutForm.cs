using System;
using System.Windows.Forms;

namespace eX_Mars_Cube

{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
        }

        public delegate void ExitButtonClick_EventHandler();
        public event ExitButtonClick_EventHandler ExitButtonClick;

        private void AboutOK_button_Click(object sender, EventArgs e)
        {
            // Subscribers run before Close, so they still see the open form; with no subscribers
            // the form simply closes.
            if (this.ExitButtonClick != null)
                this.ExitButtonClick();
            this.Close();
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            this.aTitle_label.Text = $"About {About.AssemblyTitle}";
            this.aVersion_label.Text = $"Version {About.AssemblyVersion}";
            this.aCopyright_label.Text = About.AssemblyCopyright;
            this.aDescription_label.Text = "Description";
            this.description_textBox.Text = About.AssemblyDescription;

        }
    }
}
