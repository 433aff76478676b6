/*
 * A value exposing its runtime type and current object, plus a change-notification event.
 */
using System;


namespace LANRERIA.Interpreter
{

    public interface iEvalValue
    {
        System.Type SystemType { get; }

        object Value { get; }
				
		event ValueChangedEventHandler ValueChanged;
	}

	public delegate void ValueChangedEventHandler(object Sender, EventArgs e);
	
}
