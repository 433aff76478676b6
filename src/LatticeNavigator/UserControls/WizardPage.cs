using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LatticeNavigator.UserControls
{
    /// <summary>
    /// One page of a <see cref="Wizard"/>. A Standard page paints a header with its
    /// <see cref="Title"/>, <see cref="Description"/> and the wizard's HeaderImage; Welcome and
    /// Finish pages paint the wizard's WelcomeImage at the left and the title beside it.
    /// </summary>
    public class WizardPage : Panel
    {
        /// <summary>Height of the header of a Standard page.</summary>
        internal const int HeaderHeight = 64;

        /// <summary>Width of the image strip of Welcome and Finish pages.</summary>
        internal const int WelcomeWidth = 164;

        private string m_Title = string.Empty;
        private string m_Description = string.Empty;
        private WizardPageStyle m_Style = WizardPageStyle.Standard;

        public WizardPage()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            // Contents that do not fit (a host form smaller than the pages) can be scrolled to.
            this.AutoScroll = true;
        }

        /// <summary>Title shown in the page header.</summary>
        [DefaultValue("")]
        public string Title
        {
            get { return m_Title; }
            set { m_Title = value ?? string.Empty; Invalidate(); }
        }

        /// <summary>Description shown under the title.</summary>
        [DefaultValue("")]
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value ?? string.Empty; Invalidate(); }
        }

        /// <summary>Look of the page in the wizard.</summary>
        [DefaultValue(WizardPageStyle.Standard)]
        public WizardPageStyle Style
        {
            get { return m_Style; }
            set { m_Style = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Wizard wizard = Parent as Wizard;
            Graphics g = e.Graphics;

            switch (m_Style)
            {
                case WizardPageStyle.Standard:
                    PaintHeader(g, wizard != null ? wizard.HeaderImage : null);
                    break;
                case WizardPageStyle.Welcome:
                case WizardPageStyle.Finish:
                    PaintWelcome(g, wizard != null ? wizard.WelcomeImage : null);
                    break;
            }
        }

        /// <summary>White strip with title, description and image, closed by an etched line.</summary>
        private void PaintHeader(Graphics g, Image image)
        {
            Rectangle header = new Rectangle(0, 0, Width, HeaderHeight);
            g.FillRectangle(Brushes.White, header);
            ControlPaint.DrawBorder3D(g, 0, HeaderHeight - 2, Width, 2, Border3DStyle.Etched, Border3DSide.Top);

            int textRight = Width - 8;
            if (image != null)
            {
                int size = HeaderHeight - 16;
                Rectangle imgRect = new Rectangle(Width - size - 8, 8, size, size);
                g.DrawImage(image, imgRect);
                textRight = imgRect.Left - 8;
            }

            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                g.DrawString(m_Title, bold, Brushes.Black, new RectangleF(16, 10, textRight - 16, 18));
            }
            g.DrawString(m_Description, Font, Brushes.Black, new RectangleF(32, 30, textRight - 32, HeaderHeight - 32));
        }

        /// <summary>Image strip at the left and a large title beside it.</summary>
        private void PaintWelcome(Graphics g, Image image)
        {
            Rectangle strip = new Rectangle(0, 0, WelcomeWidth, Height);
            g.FillRectangle(SystemBrushes.ActiveCaption, strip);
            if (image != null)
                g.DrawImage(image, strip);

            int left = WelcomeWidth + 12;
            using (Font big = new Font(Font.FontFamily, 14F, FontStyle.Bold))
            {
                g.DrawString(m_Title, big, Brushes.Black, new RectangleF(left, 16, Width - left - 12, 30));
            }
            g.DrawString(m_Description, Font, Brushes.Black, new RectangleF(left, 50, Width - left - 12, Height - 62));
        }
    }
}
