using System;
using System.ComponentModel;

namespace LANRERIA.CommonClasses
{
	/// <summary>
	/// Delegát asynchroní metody
	/// </summary>
	/// <param name="backgWorker">Object pro komunikaci s asynchroní stránkou</param>
	public delegate void AsyncMethodDelegate(BackgroundWorker backgWorker);
}
