namespace ResidualLatticeEditor.Forms {
    partial class EfmOrders {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.paCanvas = new System.Windows.Forms.Panel();
            this.paDown = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.paDown.SuspendLayout();
            this.SuspendLayout();
            // 
            // paCanvas
            // 
            this.paCanvas.BackColor = System.Drawing.Color.White;
            this.paCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paCanvas.Location = new System.Drawing.Point(0, 0);
            this.paCanvas.Name = "paCanvas";
            this.paCanvas.Size = new System.Drawing.Size(496, 306);
            this.paCanvas.TabIndex = 0;
            this.paCanvas.Paint += new System.Windows.Forms.PaintEventHandler(this.paCanvas_Paint);
            // 
            // paDown
            // 
            this.paDown.Controls.Add(this.btnClose);
            this.paDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paDown.Location = new System.Drawing.Point(0, 306);
            this.paDown.Name = "paDown";
            this.paDown.Size = new System.Drawing.Size(496, 35);
            this.paDown.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(415, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // EfmOrders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(496, 341);
            this.Controls.Add(this.paCanvas);
            this.Controls.Add(this.paDown);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EfmOrders";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Visualization order of truth values";
            this.ResizeEnd += new System.EventHandler(this.EfmOrders_ResizeEnd);
            this.paDown.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel paCanvas;
        private System.Windows.Forms.Panel paDown;
        private System.Windows.Forms.Button btnClose;
    }
}
