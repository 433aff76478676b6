/*
 * Lookup contract that returns an iEvalValue for a variable name.
 */
namespace LANRERIA.Interpreter
{
	public interface iVariableBag
	{
		iEvalValue GetVariable(string varname);
	}
}
