using System;
using DynamicExpresso;

namespace LANRERIA.Interpreter
{
	/// <summary>
	/// A parsed expression with the variable values that Evaluator.Parse bound to it.
	/// </summary>
	public class opCode
	{
		private readonly Lambda m_Lambda;
		private readonly Parameter[] m_Values;

		internal opCode(Lambda lambda, Parameter[] values)
		{
			this.m_Lambda = lambda;
			this.m_Values = values;
		}

		/// <summary>
		/// The type of the result as parsed.
		/// </summary>
		public Type SystemType
		{
			get { return this.m_Lambda.ReturnType; }
		}

		/// <summary>
		/// Evaluates the expression on every read. Exceptions thrown by the expression propagate.
		/// </summary>
		public object Value
		{
			get { return this.m_Lambda.Invoke(this.m_Values); }
		}
	}
}
