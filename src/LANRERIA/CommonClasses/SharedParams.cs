using System;
using LANRERIA.TruthValues;

namespace LANRERIA.CommonClasses
{
    /// <summary>
    /// Parametry sdílené aplikací a knihovnami, plněné z nastavení programu.
    /// </summary>
    public static class SharedParams
    {
        /// <summary>
        /// Process-wide mutable state. Every string starts empty and stays so until set from the
        /// program settings.
        /// </summary>
        public static string ConstrainsPath = string.Empty;
        public static string ConstrainsExt = string.Empty;
        public static string ProjectPath = string.Empty;
        public static string ProjectExt = string.Empty;
        public static string ProjectFileName = string.Empty;
        public static string ScalesPath = string.Empty;
        public static string ScalesExt = string.Empty;
        public static string ResidualPath = string.Empty;
        public static string ResidualExt = string.Empty;
        public static string LastTVFileName = string.Empty;
        /// <summary>
        /// Null until assigned, so callers must check it before use.
        /// </summary>
        public static TruthValuesController GTruthValuesController = null;
    }
}
