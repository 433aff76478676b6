/*
 * Appends a message to a rich-text status log, choosing its color and font style from the message
 * state and scrolling so the new line is visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LatticeNavigator.Helper
{
    /// <summary>
    /// Pomocné metody hlavního okna.
    /// </summary>
    public static class MainHelper
    {
        /// <summary>
        /// Appends the message as a new line of the status log in the style of its state.
        /// </summary>
        public static void UpdateStateLog(RichTextBox log, string message, MessageStateEnum state)
        {
            // Any state the switch does not match keeps the log's own color and a regular font.
            Color color = log.ForeColor;
            FontStyle style = FontStyle.Regular;
            switch (state)
            {
                case MessageStateEnum.Bold:
                    style = FontStyle.Bold;
                    break;
                case MessageStateEnum.Warninig:
                    color = Color.DarkOrange;
                    break;
                case MessageStateEnum.Error:
                    color = Color.Red;
                    style = FontStyle.Bold;
                    break;
                case MessageStateEnum.Done:
                    color = Color.DarkGreen;
                    break;
            }

            // Collapsing the selection at the end applies the color and font below only to the
            // appended text, leaving earlier lines unchanged.
            log.SelectionStart = log.TextLength;
            log.SelectionLength = 0;
            log.SelectionColor = color;
            log.SelectionFont = new Font(log.Font, style);
            log.AppendText(message + Environment.NewLine);
            // The caret now sits after the new line, so this keeps the latest message in view.
            log.ScrollToCaret();
        }
    }
}
