using System;
using System.Collections.Generic;
using System.Globalization;

namespace LANRERIA.Interpreter
{
	/// <summary>
	/// The functions offered by the expression editor, and the variables used with them.
	/// Arguments are converted with System.Convert, so a column of any suitable type, or null, may be
	/// passed; null counts as 0, empty string or DateTime.MinValue.
	/// </summary>
	public class EvalFunctions : iVariableBag
	{
		private readonly List<EvalVariable> m_Variables = new List<EvalVariable>();

		public IEnumerable<EvalVariable> Variables
		{
			get { return this.m_Variables; }
		}

		public void AddVariables(params EvalVariable[] variables)
		{
			this.m_Variables.AddRange(variables);
		}

		public iEvalValue GetVariable(string varname)
		{
			return this.m_Variables.Find(v => v.Name == varname);
		}

		/// <summary>
		/// Declares the functions in the interpreter. Several declarations of a name are overloads.
		/// </summary>
		internal void Register(DynamicExpresso.Interpreter ip)
		{
			// Numbers: double results, except Int (rounded down to int) and Dec (decimal).
			ip.SetFunction("Sin", new Func<object, double>(x => Math.Sin(N(x))));
			ip.SetFunction("Cos", new Func<object, double>(x => Math.Cos(N(x))));
			ip.SetFunction("Exp", new Func<object, double>(x => Math.Exp(N(x))));
			ip.SetFunction("Sqrt", new Func<object, double>(x => Math.Sqrt(N(x))));
			ip.SetFunction("Abs", new Func<object, double>(x => Math.Abs(N(x))));
			ip.SetFunction("Int", new Func<object, int>(x => Convert.ToInt32(Math.Floor(N(x)))));
			ip.SetFunction("Trunc", new Func<object, double>(x => Math.Truncate(N(x))));
			ip.SetFunction("Dec", new Func<object, decimal>(x => Convert.ToDecimal(x, CultureInfo.CurrentCulture)));
			ip.SetFunction("Mod", new Func<object, object, double>((a, b) => N(a) % N(b)));
			ip.SetFunction("Power", new Func<object, object, double>((x, y) => Math.Pow(N(x), N(y))));
			// Halves round away from zero.
			ip.SetFunction("Round", new Func<object, double>(x => Math.Round(N(x), MidpointRounding.AwayFromZero)));
			ip.SetFunction("Round", new Func<object, object, double>((x, digits) => Math.Round(N(x), I(digits), MidpointRounding.AwayFromZero)));

			// Dates. DayOfWeek is 1..7 for Monday..Sunday.
			ip.SetFunction("Date", new Func<object, object, object, DateTime>((y, m, d) => new DateTime(I(y), I(m), I(d))));
			ip.SetFunction("Date", new Func<object, DateTime>(x => D(x)));
			ip.SetFunction("Year", new Func<object, int>(d => D(d).Year));
			ip.SetFunction("Month", new Func<object, int>(d => D(d).Month));
			ip.SetFunction("Day", new Func<object, int>(d => D(d).Day));
			ip.SetFunction("DayOfWeek", new Func<object, int>(d => ((int)D(d).DayOfWeek + 6) % 7 + 1));
			ip.SetFunction("Now", new Func<DateTime>(() => DateTime.Now));

			// Strings. Positions and indexes count from 1; out-of-range parts give shorter or empty strings.
			ip.SetFunction("Lower", new Func<object, string>(s => S(s).ToLower()));
			ip.SetFunction("Upper", new Func<object, string>(s => S(s).ToUpper()));
			ip.SetFunction("Trim", new Func<object, string>(s => S(s).Trim()));
			ip.SetFunction("LeftTrim", new Func<object, string>(s => S(s).TrimStart()));
			ip.SetFunction("RightTrim", new Func<object, string>(s => S(s).TrimEnd()));
			ip.SetFunction("PadLeft", new Func<object, object, string>((s, width) => S(s).PadLeft(I(width))));
			ip.SetFunction("PadLeft", new Func<object, object, object, string>((s, width, c) => S(s).PadLeft(I(width), S(c).Length > 0 ? S(c)[0] : ' ')));
			ip.SetFunction("Length", new Func<object, int>(s => S(s).Length));
			ip.SetFunction("Replace", new Func<object, object, object, string>((s, from, to) => S(from).Length == 0 ? S(s) : S(s).Replace(S(from), S(to))));
			ip.SetFunction("Substr", new Func<object, object, object, string>(Substr));
			ip.SetFunction("Chr", new Func<object, string>(code => ((char)I(code)).ToString()));
			ip.SetFunction("Str", new Func<object, string>(S));
			ip.SetFunction("ChCR", new Func<string>(() => "\r"));
			ip.SetFunction("ChCRLF", new Func<string>(() => "\r\n"));
			// Split(Input, Separator, Index) returns the Index-th part.
			ip.SetFunction("Split", new Func<object, object, object, string>((s, sep, index) => Part(S(s).Split(new[] { S(sep) }, StringSplitOptions.None), I(index))));

			// Others. If evaluates both outputs and returns object; "c ? a : b" keeps the result typed.
			ip.SetFunction("DbNull", new Func<object>(() => DBNull.Value));
			ip.SetFunction("If", new Func<bool, object, object, object>((c, t, f) => c ? t : f));
		}

		private static double N(object x)
		{
			return Convert.ToDouble(x, CultureInfo.CurrentCulture);
		}

		private static int I(object x)
		{
			return Convert.ToInt32(x, CultureInfo.CurrentCulture);
		}

		private static string S(object x)
		{
			return Convert.ToString(x, CultureInfo.CurrentCulture) ?? string.Empty;
		}

		private static DateTime D(object x)
		{
			return Convert.ToDateTime(x, CultureInfo.CurrentCulture);
		}

		private static string Substr(object s, object from, object length)
		{
			string text = S(s);
			int start = Math.Max(I(from) - 1, 0);
			if (start >= text.Length)
				return string.Empty;
			return text.Substring(start, Math.Min(Math.Max(I(length), 0), text.Length - start));
		}

		private static string Part(string[] parts, int index)
		{
			return index >= 1 && index <= parts.Length ? parts[index - 1] : string.Empty;
		}
	}
}
