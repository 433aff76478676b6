using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using DynamicExpresso;

namespace LANRERIA.Interpreter
{
	/// <summary>
	/// Parses C# expressions with a DynamicExpresso interpreter, using the functions and variables
	/// of the added EvalFunctions. Variables are read again on every Parse.
	/// </summary>
	public class Evaluator
	{
		private readonly DynamicExpresso.Interpreter m_Interpreter;
		private readonly List<EvalFunctions> m_Environment = new List<EvalFunctions>();
		private readonly Dictionary<string, Lambda> m_Parsed = new Dictionary<string, Lambda>();

		/// <summary>
		/// Only the C# syntax is supported. With caseSensitive false, names match in any case.
		/// </summary>
		public Evaluator(eParserSyntax syntax, bool caseSensitive)
		{
			if (syntax != eParserSyntax.cSharp)
				throw new NotSupportedException("Only the C# syntax is supported.");
			this.m_Interpreter = new DynamicExpresso.Interpreter(
				caseSensitive ? InterpreterOptions.Default : InterpreterOptions.DefaultCaseInsensitive);
		}

		/// <summary>
		/// Registers the functions now; the variables are taken as they are at each Parse.
		/// </summary>
		public void AddEnvironmentFunctions(EvalFunctions functions)
		{
			if (functions == null) throw new ArgumentNullException("functions");
			functions.Register(this.m_Interpreter);
			this.m_Environment.Add(functions);
			this.m_Parsed.Clear();
		}

		/// <summary>
		/// Binds the variables' current values and parses the expression. A value not of the
		/// variable's type is converted with Convert.ChangeType; a null one becomes the type's default.
		/// The parse is cached per expression and variable declarations, so repeated calls only rebind.
		/// </summary>
		public opCode Parse(string expression)
		{
			List<Parameter> values = new List<Parameter>();
			StringBuilder key = new StringBuilder(expression);
			foreach (EvalFunctions env in this.m_Environment)
			{
				foreach (EvalVariable v in env.Variables)
				{
					Type type = v.SystemType;
					object value = v.Value;
					if (value == null)
						value = type.IsValueType ? Activator.CreateInstance(type) : null;
					else if (!type.IsInstanceOfType(value))
						value = Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
					values.Add(new Parameter(v.Name, type, value));
					key.Append('|').Append(v.Name).Append(':').Append(type.FullName);
				}
			}

			Lambda lambda;
			if (!this.m_Parsed.TryGetValue(key.ToString(), out lambda))
			{
				lambda = this.m_Interpreter.Parse(expression, values.ToArray());
				this.m_Parsed[key.ToString()] = lambda;
			}
			return new opCode(lambda, values.ToArray());
		}
	}
}
