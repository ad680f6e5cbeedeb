using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace eX_Mars_Cube

{
    partial class AboutForm
    {

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
            this.about_panel = new Panel();
            this.panel3 = new Panel();
            this.panel9 = new Panel();
            this.label2 = new Label();
            this.panel7 = new Panel();
            this.panel4 = new Panel();
            this.description_textBox = new TextBox();
            this.aboutOK_button = new Button();
            this.aDescription_label = new Label();
            this.aCopyright_label = new Label();
            this.aVersion_label = new Label();
            this.panel5 = new Panel();
            this.aTitle_label = new Label();
            this.about_panel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // about_panel
            // 
            this.about_panel.BackColor = Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(54)))), ((int)(((byte)(58)))));
            this.about_panel.Controls.Add(this.panel3);
            this.about_panel.Controls.Add(this.panel5);
            this.about_panel.Dock = DockStyle.Fill;
            this.about_panel.Location = new Point(0, 0);
            this.about_panel.Name = "about_panel";
            this.about_panel.Size = new Size(378, 340);
            this.about_panel.TabIndex = 10;
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.White;
            this.panel3.Controls.Add(this.panel9);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.aboutOK_button);
            this.panel3.Controls.Add(this.aDescription_label);
            this.panel3.Controls.Add(this.aCopyright_label);
            this.panel3.Controls.Add(this.aVersion_label);
            this.panel3.Font = new Font("Bahnschrift", 10F, FontStyle.Bold);
            this.panel3.Location = new Point(4, 43);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(370, 294);
            this.panel3.TabIndex = 0;
            // 
            // panel9
            // 
            this.panel9.BackgroundImage = ((Image)(resources.GetObject("panel9.BackgroundImage")));
            this.panel9.Location = new Point(293, 96);
            this.panel9.Name = "panel9";
            this.panel9.Size = new Size(64, 64);
            this.panel9.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Bahnschrift", 26.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(54)))), ((int)(((byte)(58)))));
            this.label2.Location = new Point(130, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(139, 42);
            this.label2.TabIndex = 10;
            this.label2.Text = "Scratch";
            // 
            // panel7
            // 
            this.panel7.BackColor = Color.Transparent;
            this.panel7.BackgroundImage = ((Image)(resources.GetObject("panel7.BackgroundImage")));
            this.panel7.BackgroundImageLayout = ImageLayout.Zoom;
            this.panel7.Location = new Point(13, 8);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(121, 47);
            this.panel7.TabIndex = 9;
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(54)))), ((int)(((byte)(58)))));
            this.panel4.Controls.Add(this.description_textBox);
            this.panel4.Location = new Point(13, 163);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(344, 100);
            this.panel4.TabIndex = 7;
            // 
            // description_textBox
            // 
            this.description_textBox.BackColor = Color.White;
            this.description_textBox.BorderStyle = BorderStyle.FixedSingle;
            this.description_textBox.Font = new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.description_textBox.Location = new Point(1, 1);
            this.description_textBox.Multiline = true;
            this.description_textBox.Name = "description_textBox";
            this.description_textBox.ReadOnly = true;
            this.description_textBox.ScrollBars = ScrollBars.Vertical;
            this.description_textBox.Size = new Size(342, 98);
            this.description_textBox.TabIndex = 4;
            // 
            // aboutOK_button
            // 
            this.aboutOK_button.BackColor = Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(54)))), ((int)(((byte)(58)))));
            this.aboutOK_button.FlatAppearance.BorderSize = 0;
            this.aboutOK_button.FlatAppearance.MouseDownBackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.aboutOK_button.FlatAppearance.MouseOverBackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.aboutOK_button.FlatStyle = FlatStyle.Flat;
            this.aboutOK_button.ForeColor = Color.White;
            this.aboutOK_button.Location = new Point(282, 266);
            this.aboutOK_button.Name = "aboutOK_button";
            this.aboutOK_button.Size = new Size(75, 23);
            this.aboutOK_button.TabIndex = 6;
            this.aboutOK_button.Text = "OK";
            this.aboutOK_button.UseVisualStyleBackColor = false;
            this.aboutOK_button.Click += new System.EventHandler(this.AboutOK_button_Click);
            // 
            // aDescription_label
            // 
            this.aDescription_label.AutoSize = true;
            this.aDescription_label.Location = new Point(10, 143);
            this.aDescription_label.Name = "aDescription_label";
            this.aDescription_label.Size = new Size(101, 17);
            this.aDescription_label.TabIndex = 5;
            this.aDescription_label.Text = "Release Notes";
            // 
            // aCopyright_label
            // 
            this.aCopyright_label.AutoSize = true;
            this.aCopyright_label.Location = new Point(11, 105);
            this.aCopyright_label.Name = "aCopyright_label";
            this.aCopyright_label.Size = new Size(113, 17);
            this.aCopyright_label.TabIndex = 2;
            this.aCopyright_label.Text = "About Copyright";
            // 
            // aVersion_label
            // 
            this.aVersion_label.AutoSize = true;
            this.aVersion_label.Location = new Point(11, 82);
            this.aVersion_label.Name = "aVersion_label";
            this.aVersion_label.Size = new Size(98, 17);
            this.aVersion_label.TabIndex = 1;
            this.aVersion_label.Text = "About Version";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.aTitle_label);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Location = new Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(378, 340);
            this.panel5.TabIndex = 8;
            // 
            // aTitle_label
            // 
            this.aTitle_label.BackColor = Color.Transparent;
            this.aTitle_label.Font = new Font("Bahnschrift", 12F, FontStyle.Bold);
            this.aTitle_label.ForeColor = Color.White;
            this.aTitle_label.Location = new Point(13, 10);
            this.aTitle_label.Name = "aTitle_label";
            this.aTitle_label.Size = new Size(361, 24);
            this.aTitle_label.TabIndex = 7;
            this.aTitle_label.Text = "About Title";
            this.aTitle_label.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // AboutForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(378, 340);
            this.Controls.Add(this.about_panel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "AboutForm";
            this.Load += new System.EventHandler(this.AboutForm_Load);
            this.about_panel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Panel about_panel;
        private Panel panel3;
        private Panel panel9;
        private Label label2;
        private Panel panel7;
        private Panel panel4;
        private TextBox description_textBox;
        private Button aboutOK_button;
        private Label aDescription_label;
        private Label aCopyright_label;
        private Label aVersion_label;
        private Panel panel5;
        private Label aTitle_label;
    }
}
