/*
 * Extends the Windows Forms ToolTip with a timer so callers learn when a popup is over.
 * ShowPopoupToolTip shows the text and starts the timer; on the first tick, ClosePopup stops the
 * timer and raises ToolTipClosed. The event therefore fires after AutomaticDelay milliseconds,
 * whatever display delay was passed.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace NavigationVisualizer.Forms {
    public class FToolTip : ToolTip {

        private Timer tmi = null;

        public delegate void ToolTipClosedDelegate(object sender);
        public event ToolTipClosedDelegate ToolTipClosed;

        public FToolTip() {
            InitializeComponent();
            tmi = new System.Windows.Forms.Timer();
        }

        /// <summary>
        /// Shows and hides empty text before the real Show. The tick handler is removed before
        /// being added, so repeated calls keep only one subscription.
        /// </summary>
        public void ShowPopoupToolTip(string text, IWin32Window wnd, int X, int Y, int delay) {
            this.Show("", wnd, X, Y);
            this.Hide(wnd);
            this.tmi.Interval = this.AutomaticDelay;
            this.tmi.Tick -= new EventHandler(tmi_Tick);
            this.tmi.Tick += new EventHandler(tmi_Tick);
            this.Show(text, wnd, X, Y, delay);
            tmi.Start();
        }

        protected virtual void ClosePopup() {
            tmi.Stop();
            if(ToolTipClosed != null) {
                ToolTipClosed(this);
            }
        }

        private void tmi_Tick(object sender, EventArgs e) {
            ClosePopup();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
    }
}
