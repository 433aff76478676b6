/*
 * Lets the formatter persist a Pen by writing only its width, ARGB color, dash style and dash cap,
 * and rebuilding a new pen from those values.
 */
using System.Runtime.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LatticeGraphControls
{
    internal sealed class PenSerializationSurrogate : ISerializationSurrogate
    {
        #region ISerializationSurrogate Members

        public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            Pen pen = (Pen)obj;

            info.AddValue("Width", pen.Width);
            // The color is stored as one ARGB int so that Color.FromArgb can restore it.
            info.AddValue("Color", pen.Color.ToArgb());
            info.AddValue("DashStyle", pen.DashStyle);
            info.AddValue("DashCap", pen.DashCap);
        }

        public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            // A fresh pen is built and returned instead of filling obj; pen settings that were not
            // saved keep their defaults.
            Pen pen = new Pen(Color.FromArgb(info.GetInt32("Color")));
            pen.Width = (float)info.GetDouble("Width");
            pen.DashStyle = (DashStyle)info.GetValue("DashStyle", typeof(DashStyle));
            pen.DashCap = (DashCap)info.GetInt32("DashCap");

            return pen;
        }

        #endregion
    }
}
