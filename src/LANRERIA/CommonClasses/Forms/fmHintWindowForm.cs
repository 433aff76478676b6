/*
 * Shows a borderless modal hint window, with its text in a read-only rich text box under a grey
 * strip that holds a Close link. ShowHint fills in the text and places the form at the given
 * screen point. It then cuts the window's shape with SetupRegion and shows the form as a dialog.
 * The region keeps a frame around the strip and text plus one corner triangle chosen by
 * m_Direction, while the Paint handler outlines the frame and fills triangles at all four corners.
 * The form holds mouse capture while open, and the Close link, Escape, a right-button release or a
 * release outside the client area each end the dialog with OK.
 */
#region Using directives

using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace LANRERIA.CommonClasses.Forms
{
	public class fmHintWindowForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.LinkLabel lnkLabel;
		private System.Windows.Forms.RichTextBox edText;
		/// <summary>
		/// Screen point given to ShowHint; it is also copied into Top and Left.
		/// </summary>
		private Point m_Pozice;
		private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Decides which corner triangle SetupRegion adds to the window region; the Paint handler does
    /// not read it.
    /// </summary>
    private ArrowDirect m_Direction = ArrowDirect.e_LeftTop;
		/// <summary>
		/// Zobrazi hint formular
		/// </summary>
		/// <param name="owner">vlastnik kolecka</param>
		/// <param name="pozice">Pozice koreku</param>
		/// <param name="obsah">obsah textu v hintu</param>
		public static DialogResult ShowHint(Form owner, Point pozice, string obsah)
		{
      // The using block disposes the form after ShowDialog returns; the result is read into a
      // local first, so the returned value outlives the form.
      using (fmHintWindowForm okno = new fmHintWindowForm())
      {
        okno.edText.Text = obsah;
        okno.m_Pozice = pozice;
        // Top and Left are kept when shown because InitializeComponent sets StartPosition to
        // Manual.
        okno.Top = pozice.Y;
        okno.Left = pozice.X;
        // The region depends only on control bounds and m_Direction, so it can be built before the
        // form is shown.
        okno.SetupRegion();

        // Blocks until a close handler sets DialogResult to OK and closes the form.
        DialogResult dlgResult = okno.ShowDialog();
        return dlgResult;
      }
		}

		public fmHintWindowForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void lnkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.DialogResult = DialogResult.OK;
      Close();
		}

		/// <summary>
		/// KeyPreview is true, so Escape reaches this handler even while the text box has focus.
		/// </summary>
		private void fmHintWindowForm1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode==Keys.Escape)
			{
				this.DialogResult = DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// Nastavy oblast formulare jako mnohouhelnik.
		/// </summary>
		private void SetupRegion()
		{
      // Winding fill makes the rectangle and the arrow polygon join as one union instead of
      // cancelling where they overlap.
      System.Drawing.Drawing2D.GraphicsPath pth = new System.Drawing.Drawing2D.GraphicsPath(System.Drawing.Drawing2D.FillMode.Winding);
      // With the designer sizes, the strip is at (32,12) with size 424x18 and the text is 221
      // high, so this frame is (28,8) with size 432x247, 4 pixels outside both controls.
      pth.AddRectangle(new Rectangle(panelTop.Left - 4, panelTop.Top - 4, panelTop.Width + 8, panelTop.Height + edText.Height + 8));
      // Each case repeats its first point as the fourth, so the four points close one triangle.
      Point[] arrPoints = new Point[4];
      switch (m_Direction)
      {
        case ArrowDirect.e_LeftTop:
          // For the default direction the triangle runs from the form corner (0,0) to (36,9) and
          // (29,16), touching the frame's top-left corner.
          arrPoints[0] = new Point(0, 0);
          arrPoints[1] = new Point(panelTop.Left + 4, panelTop.Top - 3);
          arrPoints[2] = new Point(panelTop.Left - 3, panelTop.Top + 4);
          arrPoints[3] = new Point(0, 0);
          pth.AddPolygon(arrPoints);
        break;
        case ArrowDirect.e_LeftBot:
          arrPoints[2] = new Point(panelTop.Left + 4, edText.Bottom + 3);
          // The tip is the form's lower-left corner and the base lies by the text box's bottom
          // edge.
          arrPoints[0] = new Point(0, this.Height);
          arrPoints[1] = new Point(panelTop.Left - 3, edText.Bottom - 4);
          arrPoints[3] = new Point(0, this.Height);
          pth.AddPolygon(arrPoints);
        break;
        case ArrowDirect.e_RightTop:
          arrPoints[0] = new Point(panelTop.Right - 4, panelTop.Top - 3);
          // The tip is the form's upper-right corner.
          arrPoints[1] = new Point(this.Width, 0);
          arrPoints[2] = new Point(panelTop.Right + 3, panelTop.Top + 4);
          arrPoints[3] = new Point(panelTop.Right - 4, panelTop.Top - 3);
          pth.AddPolygon(arrPoints);
        break;
        case ArrowDirect.e_RightBot:
          arrPoints[1] = new Point(panelTop.Right + 3, edText.Bottom - 4);
          // The tip is the form's lower-right corner.
          arrPoints[2] = new Point(this.Width, this.Height);
          arrPoints[0] = new Point(panelTop.Right - 4, edText.Bottom + 3);
          arrPoints[3] = new Point(panelTop.Right - 4, edText.Bottom + 3);
          pth.AddPolygon(arrPoints);
          break;
      }
      // Only pixels inside the path belong to the window, so anything outside the frame and the
      // chosen arrow is neither drawn nor hit by the mouse.
      this.Region = new Region(pth);
		}

		/// <summary>
		/// Draws a 2-pixel frame 2 pixels outside the strip and text, then fills a triangle from
		/// each form corner toward the frame; the region hides every triangle except the chosen
		/// one.
		/// </summary>
		private void fmHintWindowForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g = e.Graphics;
      g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			using(Pen penBlack = new Pen(Color.Black, 2.0f))
			{
				g.DrawRectangle(penBlack, panelTop.Left - 2, panelTop.Top - 2, panelTop.Width + 4, panelTop.Height + edText.Height + 4);
				Point[] arr = new Point[3];
				arr[0] = new Point(0, 0);
				arr[1] = new Point(panelTop.Left + 4, panelTop.Top - 2);
				arr[2] = new Point(panelTop.Left - 2, panelTop.Top + 4);
				g.FillPolygon(Brushes.Black, arr);
				arr[0] = new Point(0, this.Height);
				arr[1] = new Point(panelTop.Left + 4, edText.Bottom + 2);
				arr[2] = new Point(panelTop.Left - 2, edText.Bottom - 4);
				g.FillPolygon(Brushes.Black, arr);

				arr[0] = new Point(this.Width, 0);
				arr[1] = new Point(panelTop.Right - 4, panelTop.Top - 2);
				arr[2] = new Point(panelTop.Right + 2, panelTop.Top + 4);
				g.FillPolygon(Brushes.Black, arr);
				arr[0] = new Point(this.Width, this.Height);
				arr[1] = new Point(panelTop.Right - 4, edText.Bottom + 2);
				arr[2] = new Point(panelTop.Right + 2, edText.Bottom - 4);
				g.FillPolygon(Brushes.Black, arr);
			}
		}

		private void edText_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// ven z clienta
			if (!this.ClientRectangle.Contains(e.Location))
			{
				this.DialogResult = DialogResult.OK;
				Close();
			}
		}

		/// <summary>
		/// This handler is wired to the form, the strip and the text box. Because the form holds
		/// capture, a release anywhere on screen arrives here, and a right-button release or one
		/// outside the client rectangle closes the dialog.
		/// </summary>
		private void fmHintWindowForm_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// ven z clienta
			if (e.Button == MouseButtons.Right || !this.ClientRectangle.Contains(e.Location))
			{
				this.DialogResult = DialogResult.OK;
				Close();
			}
		}

    private void fmHintWindowForm_Load(object sender, EventArgs e)
    {
      // Capture sends later mouse events to this form even when the pointer is outside it, which
      // lets the MouseUp handler notice releases elsewhere.
      this.Capture = true;
    }

    private void fmHintWindowForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Releasing capture lets other windows get mouse input again after the hint closes.
      this.Capture = false;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Designer components are disposed only on an explicit Dispose call, not from a finalizer.
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.panelTop = new System.Windows.Forms.Panel();
      this.lnkLabel = new System.Windows.Forms.LinkLabel();
      this.edText = new System.Windows.Forms.RichTextBox();
      this.panelTop.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelTop
      // 
      this.panelTop.BackColor = System.Drawing.Color.Gainsboro;
      this.panelTop.Controls.Add(this.lnkLabel);
      this.panelTop.Location = new System.Drawing.Point(32, 12);
      this.panelTop.Name = "panelTop";
      this.panelTop.Size = new System.Drawing.Size(424, 18);
      this.panelTop.TabIndex = 2;
      this.panelTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fmHintWindowForm_MouseUp);
      // 
      // lnkLabel
      // 
      this.lnkLabel.AutoSize = true;
      this.lnkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lnkLabel.Location = new System.Drawing.Point(196, 3);
      this.lnkLabel.Name = "lnkLabel";
      this.lnkLabel.Size = new System.Drawing.Size(33, 13);
      this.lnkLabel.TabIndex = 2;
      this.lnkLabel.TabStop = true;
      this.lnkLabel.Text = "Close";
      this.lnkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLabel_LinkClicked);
      // 
      // edText
      // 
      this.edText.AcceptsTab = true;
      this.edText.BackColor = System.Drawing.SystemColors.Info;
      this.edText.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.edText.Location = new System.Drawing.Point(32, 31);
      this.edText.Name = "edText";
      this.edText.ReadOnly = true;
      this.edText.Size = new System.Drawing.Size(424, 221);
      this.edText.TabIndex = 3;
      this.edText.Text = "";
      this.edText.WordWrap = false;
      this.edText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fmHintWindowForm_MouseUp);
      // 
      // fmHintWindowForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Silver;
      this.ClientSize = new System.Drawing.Size(488, 270);
      this.Controls.Add(this.edText);
      this.Controls.Add(this.panelTop);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.KeyPreview = true;
      this.Name = "fmHintWindowForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Load += new System.EventHandler(this.fmHintWindowForm_Load);
      this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fmHintWindowForm_MouseUp);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.fmHintWindowForm_Paint);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmHintWindowForm_FormClosing);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fmHintWindowForm1_KeyDown);
      this.panelTop.ResumeLayout(false);
      this.panelTop.PerformLayout();
      this.ResumeLayout(false);

    }
		#endregion
	}

}
