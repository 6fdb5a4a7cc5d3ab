/*
 * Two-field version of FormTextBox. Each prompt labels its own box, and each box can be masked
 * separately. getText1 and getText2 return the contents after the dialog closes, whether OK or
 * Cancel was pressed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AC_PRO_MP
{
    /// <summary>
    /// Asks for two lines of text.
    /// </summary>
    public class FormTextBox2 : Form
    {
        private Label labelPrompt1;
        private TextBox textBox1;
        private Label labelPrompt2;
        private TextBox textBox2;
        private Button buttonOK;
        private Button buttonCancel;

        public FormTextBox2(string prompt1, string prompt2, string text1, string text2, bool masked1, bool masked2)
        {
            InitializeComponent();
            labelPrompt1.Text = prompt1;
            labelPrompt2.Text = prompt2;
            textBox1.Text = text1;
            textBox2.Text = text2;
            if (masked1)
            {
                // Masking only changes what is drawn; getText1 still returns the real characters.
                textBox1.PasswordChar = '*';
            }
            if (masked2)
            {
                textBox2.PasswordChar = '*';
            }
        }

        public string getText1()
        {
            return textBox1.Text;
        }

        public string getText2()
        {
            return textBox2.Text;
        }

        private void InitializeComponent()
        {
            this.labelPrompt1 = new Label();
            this.textBox1 = new TextBox();
            this.labelPrompt2 = new Label();
            this.textBox2 = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();

            this.labelPrompt1.AutoSize = true;
            this.labelPrompt1.Location = new Point(12, 12);

            this.textBox1.Location = new Point(12, 32);
            this.textBox1.Size = new Size(276, 20);
            this.textBox1.TabIndex = 0;

            this.labelPrompt2.AutoSize = true;
            this.labelPrompt2.Location = new Point(12, 64);

            this.textBox2.Location = new Point(12, 84);
            this.textBox2.Size = new Size(276, 20);
            this.textBox2.TabIndex = 1;

            this.buttonOK.Location = new Point(132, 118);
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.DialogResult = DialogResult.OK;

            this.buttonCancel.Location = new Point(213, 118);
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 153);
            this.Controls.Add(this.labelPrompt1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.labelPrompt2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "InfoPro-MP-II";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
