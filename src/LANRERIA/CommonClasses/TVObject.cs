using System;

namespace LANRERIA.CommonClasses
{
    /// <summary>
    /// Trieda pre prvky pouzivane v ComboBox-och a pod.
    /// </summary>
    public class TVObject
    {
        /// <summary>
        /// Interny index
        /// </summary>
        private string m_tv;
        /// <summary>
        /// Hodnota, ktora sa objavi v comboboxe
        /// </summary>
        private string m_hodnota;

        /// <summary>
        /// Interny index
        /// </summary>
        public string Index
        {
            // Only stores the string given; nothing checks it or keeps it unique among other
            // items.
            get { return m_tv; }
            set { m_tv = value; }
        }
        /// <summary>
        /// Hodnota, ktora sa objavi v comboboxe
        /// </summary>
        public string Hodnota
        {
            // This is the text a combobox shows for the item; Index stays internal and is never
            // displayed.
            get { return m_hodnota; }
            set { m_hodnota = value; }
        }
    }
}
