using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace AC_PRO_MP
{
    /// <summary>
    /// Shows the program's title, version, copyright and description, taken from the assembly
    /// attributes.
    /// </summary>
    public class AboutBox : Form
    {
        private Label labelTitle;
        private Label labelVersion;
        private Label labelCopyright;
        private Label labelDescription;
        private Button buttonOK;

        public AboutBox()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            labelTitle.Text = getAttribute<AssemblyTitleAttribute>(assembly, a => a.Title);
            labelVersion.Text = String.Format("Version {0}", assembly.GetName().Version);
            labelCopyright.Text = getAttribute<AssemblyCopyrightAttribute>(assembly, a => a.Copyright);
            labelDescription.Text = getAttribute<AssemblyDescriptionAttribute>(assembly, a => a.Description);
        }

        private static string getAttribute<T>(Assembly assembly, Func<T, string> value) where T : Attribute
        {
            object[] attributes = assembly.GetCustomAttributes(typeof(T), false);
            // Only the first attribute found is read, and an assembly without that attribute gives
            // an empty label instead of an exception.
            return (attributes.Length > 0) ? value((T)attributes[0]) : "";
        }

        private void InitializeComponent()
        {
            this.labelTitle = new Label();
            this.labelVersion = new Label();
            this.labelCopyright = new Label();
            this.labelDescription = new Label();
            this.buttonOK = new Button();
            this.SuspendLayout();

            this.labelTitle.Location = new Point(12, 12);
            this.labelTitle.Size = new Size(316, 20);

            this.labelVersion.Location = new Point(12, 36);
            this.labelVersion.Size = new Size(316, 20);

            this.labelCopyright.Location = new Point(12, 60);
            this.labelCopyright.Size = new Size(316, 20);

            this.labelDescription.Location = new Point(12, 84);
            this.labelDescription.Size = new Size(316, 52);

            this.buttonOK.Location = new Point(253, 144);
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.DialogResult = DialogResult.OK;

            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(340, 179);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "InfoPro-MP-II";
            this.ResumeLayout(false);
        }
    }
}
