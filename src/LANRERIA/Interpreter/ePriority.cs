/*
 * Operator levels ordered by underlying value, from none up to unaryminus.
 */
namespace LANRERIA.Interpreter
{

	internal enum ePriority
	{
		none,
		question_mark,
		or,
		and,
		not,
		equality,
		concat,
		plusminus,
		muldiv,
		percent,
		unaryminus,
	}
}
