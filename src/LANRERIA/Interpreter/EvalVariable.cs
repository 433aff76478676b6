using System;

namespace LANRERIA.Interpreter
{
	/// <summary>
	/// A named variable of a fixed type. Its value may change between evaluations and may be null.
	/// </summary>
	public class EvalVariable : iEvalValue
	{
		private object m_Value;

		/// <summary>
		/// A null type is taken from the value, or object when the value is null too.
		/// </summary>
		public EvalVariable(string name, object value, Type type)
		{
			if (name == null) throw new ArgumentNullException("name");
			this.Name = name;
			this.SystemType = type ?? (value != null ? value.GetType() : typeof(object));
			this.m_Value = value;
		}

		public string Name { get; }

		/// <summary>
		/// The declared type; expressions are parsed against it whatever the current value is.
		/// </summary>
		public Type SystemType { get; }

		public object Value
		{
			get { return this.m_Value; }
			set
			{
				if (object.Equals(this.m_Value, value))
					return;
				this.m_Value = value;
				this.ValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public event ValueChangedEventHandler ValueChanged;
	}
}
