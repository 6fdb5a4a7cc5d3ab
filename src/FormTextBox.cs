/*
 * Dialog that shows a prompt and a prefilled line of text. getText returns the box contents after
 * it closes, whatever DialogResult the caller gets.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AC_PRO_MP
{
    /// <summary>
    /// Asks for one line of text.
    /// </summary>
    public class FormTextBox : Form
    {
        private Label labelPrompt;
        private TextBox textBox1;
        private Button buttonOK;
        private Button buttonCancel;

        public FormTextBox(string prompt, string text, bool masked)
        {
            InitializeComponent();
            labelPrompt.Text = prompt;
            textBox1.Text = text;
            if (masked)
            {
                // Masking changes only the display; getText still returns the real text.
                textBox1.PasswordChar = '*';
            }
        }

        public string getText()
        {
            return textBox1.Text;
        }

        private void InitializeComponent()
        {
            this.labelPrompt = new Label();
            this.textBox1 = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();

            this.labelPrompt.AutoSize = true;
            this.labelPrompt.Location = new Point(12, 12);

            this.textBox1.Location = new Point(12, 32);
            this.textBox1.Size = new Size(276, 20);
            this.textBox1.TabIndex = 0;

            this.buttonOK.Location = new Point(132, 66);
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.DialogResult = DialogResult.OK;

            this.buttonCancel.Location = new Point(213, 66);
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 101);
            this.Controls.Add(this.labelPrompt);
            this.Controls.Add(this.textBox1);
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
