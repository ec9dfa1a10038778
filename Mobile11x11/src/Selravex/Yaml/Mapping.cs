using System.Collections.Generic;

namespace Selravex.Yaml
{
	/// <summary>
	/// A YAML mapping. Each getter gives null when the key is absent or holds another kind of node.
	/// </summary>
	public class Mapping : Node
	{
		private readonly Dictionary<string, Node> _nodes = new Dictionary<string, Node>();

		internal void Add(string nodeKey, Node node)
		{
			node.key = nodeKey;
			_nodes[nodeKey] = node;
		}

		public Node GetNode(string nodeKey)
		{
			Node node;
			return _nodes.TryGetValue(nodeKey, out node) ? node : null;
		}

		public Scalar GetText(string nodeKey)
		{
			return GetNode(nodeKey) as Scalar;
		}

		public Mapping GetMapping(string nodeKey)
		{
			return GetNode(nodeKey) as Mapping;
		}

		public Sequence GetSequence(string nodeKey)
		{
			return GetNode(nodeKey) as Sequence;
		}
	}
}
