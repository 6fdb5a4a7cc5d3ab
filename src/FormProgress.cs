using System.Drawing;
using System.Windows.Forms;

namespace AC_PRO
{
    /// <summary>
    /// Non-modal progress window. It shows itself from the constructor and paints while the UI
    /// thread is busy; callers step it with SetProgress() and remove it with Close(), which may be
    /// called more than once.
    /// </summary>
    public class FormProgress : Form
    {
        private ProgressBar progressBar1;

        public FormProgress(string title)
        {
            InitializeComponent();
            this.Text = title;
            this.Show();
            this.Refresh();
        }

        public void SetProgress()
        {
            // The bar wraps around to the start once it is full.
            if (progressBar1.Value >= progressBar1.Maximum)
            {
                progressBar1.Value = progressBar1.Minimum;
            }
            else
            {
                progressBar1.PerformStep();
            }
            this.Refresh();
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();

            this.progressBar1.Location = new Point(12, 12);
            this.progressBar1.Size = new Size(336, 23);
            this.progressBar1.Minimum = 0;
            this.progressBar1.Maximum = 100;
            this.progressBar1.Step = 10;
            this.progressBar1.Style = ProgressBarStyle.Continuous;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 47);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "InfoPro-MP-II";
            this.ResumeLayout(false);
        }
    }
}
