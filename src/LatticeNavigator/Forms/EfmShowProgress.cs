/*
 * Runs one long task on a background thread while a modal dialog shows its progress and lets the
 * user abort it. Worker wraps a delegate that receives the BackgroundWorker, so the task itself
 * reports progress and checks for cancellation. ExecuteAction sets up the dialog and shows it; the
 * job starts from the Start button, or from the Shown event when autoStart is set. DoWork calls
 * the delegate on the worker thread, and RunWorkerCompleted runs on the UI thread to reset the
 * buttons. The shared m_Start flag marks a running job, so Cancel and closing the window request
 * cancellation instead of closing. ExecuteAction returns true only when the job finishes without
 * cancellation or error.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace LatticeNavigator.Forms
{
    /// <summary>
    /// Slouží jako reprezentace vykonavatele asynchroních metod
    /// </summary>
    public class Worker
    {
        /// <summary>
        /// With a null delegate, Execute does nothing and the job completes at once as a success.
        /// </summary>
        private LANRERIA.CommonClasses.AsyncMethodDelegate m_Method = null;

        /// <summary>
        /// Na základě předáného objektu volá v novém vlákně metodu pro zpracování
        /// </summary>
        /// <param name="backgw">Objekt pro komunikaci s uživatelem</param>
        public void Execute(BackgroundWorker backgw)
        {
            if (m_Method != null)
                m_Method(backgw);
        }

        /// <summary>
        /// Vytvoří  novou instanci objektu s referencí na poskytovatele zpracování
        /// </summary>
        public Worker(LANRERIA.CommonClasses.AsyncMethodDelegate work)
        {
            m_Method = work;
        }
    }

    /// <summary>
    /// Formulář obsluhující progress bar a asynchronní zpracování procesu
    /// </summary>
    public class EfmShowProgress :  Form
    {
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.ComponentModel.BackgroundWorker backgroundWorker;

        /// <summary>
        /// True from the moment a job starts until RunWorkerCompleted; while set, both Cancel and
        /// closing the window only request cancellation.
        /// </summary>
        bool m_Start=false;
        /// <summary>
        /// Read once in the Shown handler and cleared after every run, so a job started by
        /// autoStart runs only once automatically.
        /// </summary>
        bool m_AutoStart = false;
        Worker m_Worker = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Vytvoří novou instanci formuláře
        /// </summary>
        public EfmShowProgress()
        {
            InitializeComponent();            
            this.FormClosing += new FormClosingEventHandler(this.EfmShowProgress_FormClosing);
        }

        /// <summary>
        /// While the job runs, closing the window only requests cancellation, like the cancel button.
        /// </summary>
        private void EfmShowProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_Start)
            {
                // The window stays open; after a cancel the completion handler resets the buttons
                // but does not close, so the user closes it with a second click.
                e.Cancel = true;
                backgroundWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Spustí proces který se provádí asynchroně 
        /// </summary>
        /// <param name="workObject">Objekt provádějící asynchronní metodu</param>
        /// <param name="caption">Caption okna</param>
        public static bool ExecuteAction(Worker workObject,string caption,bool autoStart)
        {
            using (EfmShowProgress frm = new EfmShowProgress ())
            {
                // The worker must be set before ShowDialog, because the Shown handler may start
                // the job at once.
                frm.m_Worker =workObject ;
                frm.btnCancel.Text = "Zavřít";
                frm.btnCancel.Enabled = true;
                frm.btnStart.Enabled = true;
                frm.progressBar.Value = 0;
                frm.Text = caption;

                //Změna 17-01-2008 nastavení progress baru
                frm.progressBar.Step = 1;

                //Změna 7.5.2006- Automaticé spuštění volby
                if (autoStart) 
                    frm.m_AutoStart = true;
                //zobrazení modálního dialogu
                if (frm.ShowDialog() == DialogResult.OK)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Cancellation is cooperative: the delegate must poll CancellationPending itself, and a
        /// request still pending when it returns marks the run as cancelled. An exception thrown by
        /// the delegate arrives as e.Error in the completion handler.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (m_Worker!=null)
            {
                m_Start=true;
                m_Worker.Execute(backgroundWorker);
            }

            if (backgroundWorker.CancellationPending)
                e.Cancel =true ;
        }

        /// <summary>
        /// Handles three outcomes in order: cancelled, failed, or succeeded; only success closes
        /// the window.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_Start=false;
            if (e.Cancelled)
            {
                MessageBox.Show(this, "Action was canceled by user",this.Text , MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                btnCancel.Text = "Close";
                btnCancel.Enabled=true ;
                btnStart.Enabled=true;
                m_AutoStart=false;
                progressBar.Value =0;
                return;
            }

            if (e.Error!=null)
            {
                MessageBox.Show("Error in thread:\n"+e.Error.Message   );
                btnCancel.Text = "Close";
                btnCancel.Enabled=true ;
                btnStart.Enabled=true;
                progressBar.Value =0;
                m_AutoStart=false;
                return;
            }
            
            btnCancel.Text = "Close";
            btnCancel.Enabled=true ;
            btnStart.Enabled=true;
            m_AutoStart=false;

            // Setting OK makes ShowDialog return OK, which is what makes ExecuteAction return
            // true.
            this.DialogResult =DialogResult.OK; 
            progressBar.Value =0;
            Close();
        }

        /// <summary>
        /// When nothing is running, this closes the dialog with Cancel; otherwise it only asks the
        /// worker to stop.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!m_Start)
                DialogResult = DialogResult.Cancel; // zavři okno
            else
                backgroundWorker.CancelAsync();
        }

        /// <summary>
        /// RunWorkerAsync throws if a job is already running; the Start button is disabled here to
        /// prevent a second run.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            m_Start=true;
            btnCancel.Text="Abort";
            btnStart.Enabled=false ;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// The value goes straight to the bar, whose default range is 0 to 100, so the delegate
        /// must report percentages in that range or the assignment throws.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar.Value= e.ProgressPercentage ;
        }

        #region Windows Form Designer generated code
    
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnStart = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(82, 81);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(163, 81);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Zavřít";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 37);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(293, 23);
            this.progressBar.TabIndex = 2;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            // 
            // EfmShowProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 117);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EfmShowProgress";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.EfmShowProgress_Shown);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Starts the job only after the window is visible, so progress updates and completion have
        /// a form to update.
        /// </summary>
        private void EfmShowProgress_Shown(object sender, EventArgs e)
        {
            if (m_AutoStart)
            {
                m_Start=true;
                btnCancel.Text="Abort";
                btnStart.Enabled=false ;
                backgroundWorker.RunWorkerAsync();
            }
        }

     
    }
}
