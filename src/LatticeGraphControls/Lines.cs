/*
 * Typed collection of BaseLine objects built on CollectionBase, with lookups that report whether
 * any stored line starts or ends at a given node.
 */
using System;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;

namespace LatticeGraphControls
{
	[Serializable()]
	public class Lines:CollectionBase
	{
		
		public virtual void Add(BaseLine line)
		{
			List.Add (line);
		}
		public BaseLine this[int index]
		{
			get{ return (BaseLine)List[index];}
		}

		public virtual bool ContainsEndNode(BaseNode node)
		{
			// Linear scan comparing nodes by reference; an empty collection returns false.
			foreach (BaseLine line in List) 
				if(line.EndNode == node)
					return true;
			return false;
		}
		public virtual bool ContainsStartNode (BaseNode node)
		{
			foreach (BaseLine line in List) 
				if(line.StartNode == node)
					return true;
			return false;
		}

		public virtual void Remove(BaseLine line)
		{
			List.Remove (line);
		}
	}
}
