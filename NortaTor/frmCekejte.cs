/*
 * Modal wait window with a progress bar, driven from other code through IStatusWindow. Start
 * blocks the caller in ShowDialog, while SetValue and SetFinished update or close it. Akce waits
 * until the Load handler has run, because BeginInvoke needs the window handle, and then queues
 * delegates to the UI thread.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DataLayer.Workers;

namespace NortaTor
{
    public partial class frmCekejte : Form, IStatusWindow
    {
        /// <summary>
        /// Format string: {0} receives the current value and {1} the maximum.
        /// </summary>
        private string Popis;

        /// <summary>
        /// Stays 0 until the Load event sets it to 1; Akce polls it.
        /// </summary>
        private int InitDokonceno;

        public frmCekejte(string popisInit, string popis)
        {
            InitDokonceno = 0;

            InitializeComponent();

            Font = SystemFonts.IconTitleFont;

            lbCekejtePopis.Text = popisInit;
            progressBar1.Value = 0;
            Popis = popis;
        }

        private void fceProUkonceni_Click(object sender, EventArgs e)
        {
            // Raises CancelClick only when there are subscribers.
            if (CancelClick != null) CancelClick(sender, e);
        }

        public void SetValue(int value, int maximum)
        {
            if (maximum > 0)
            {
                // A value above the maximum is clamped, so value 12 with maximum 10 shows a full
                // bar and formats the label as 10 of 10.
                if (value > maximum) value = maximum;

                progressBar1.Style = ProgressBarStyle.Blocks;
                progressBar1.Maximum = maximum;
                progressBar1.Value = value;
                lbCekejtePopis.Text = string.Format(Popis, value, maximum);
            }
            else if (maximum == 0 && value > 0)
            {
                progressBar1.Style = ProgressBarStyle.Marquee;
                lbCekejtePopis.Text = string.Format(Popis, value, maximum);
            }
            else if (maximum == 0 && value == 0)
            {
                progressBar1.Style = ProgressBarStyle.Marquee;
                lbCekejtePopis.Text = Popis;
            }            
        }

        public void SetFinished()
        {
            // Queued to the UI thread once the window has its handle, so a worker thread may call this.
            Akce(new Action(Close));
        }

        public void Start()
        {
            ShowDialog();
        }

        public event EventHandler CancelClick;

        public void Akce(Delegate action)
        {
            // Pumps messages every 50 ms so that the window can finish loading while the caller
            // waits.
            while (InitDokonceno == 0)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            BeginInvoke(action);
        }

        private void frmCekejte_Load(object sender, EventArgs e)
        {
            InitDokonceno = 1;
        }
    }
}
