/*
 * A YAML list node holding its child nodes in order, enumerated directly from the public
 * nodesInside list.
 */
using System.Collections;
using System.Collections.Generic;

namespace Selravex.Yaml
{
	public class Sequence : Node, IEnumerable<Node>
	{
		public List<Node> nodesInside = new List<Node>();

		public IEnumerator<Node> GetEnumerator()
		{
			return nodesInside.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
