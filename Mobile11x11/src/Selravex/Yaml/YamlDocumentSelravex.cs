/*
 * Parses YAML text with YamlDotNet and converts each document's root into the Node tree. Mappings
 * become Mapping, sequences become Sequence with their children kept in order, and anything else
 * becomes a Scalar holding its text. FromYamlContent builds all roots once, and GetRoot then hands
 * one of them out.
 */
using System.Collections.Generic;
using System.IO;
using YamlDotNet.RepresentationModel;

namespace Selravex.Yaml
{
	/// <summary>
	/// A YAML text, parsed by YamlDotNet, as the documents it holds.
	/// </summary>
	public class YamlDocumentSelravex
	{
		private readonly List<Node> _roots = new List<Node>();

		public static YamlDocumentSelravex FromYamlContent(string content)
		{
			YamlStream stream = new YamlStream();
			stream.Load(new StringReader(content));
			YamlDocumentSelravex result = new YamlDocumentSelravex();
			foreach (YamlDocument document in stream.Documents)
			{
				result._roots.Add(Convert(document.RootNode));
			}
			return result;
		}

		public Mapping GetRoot(int index)
		{
			// Gives null when that root is not a Mapping, and an index past the last document
			// throws ArgumentOutOfRangeException.
			return _roots[index] as Mapping;
		}

		private static Node Convert(YamlNode node)
		{
			YamlMappingNode mapping = node as YamlMappingNode;
			if (mapping != null)
			{
				Mapping result = new Mapping();
				foreach (KeyValuePair<YamlNode, YamlNode> pair in mapping.Children)
				{
					// Keys must be scalars: a mapping or sequence used as a key makes this cast
					// throw InvalidCastException.
					result.Add(((YamlScalarNode)pair.Key).Value, Convert(pair.Value));
				}
				return result;
			}
			YamlSequenceNode sequence = node as YamlSequenceNode;
			if (sequence != null)
			{
				Sequence result = new Sequence();
				foreach (YamlNode child in sequence.Children)
				{
					result.nodesInside.Add(Convert(child));
				}
				return result;
			}
			// Any node that is neither a mapping nor a sequence must be a scalar here, or the cast
			// throws.
			return new Scalar(((YamlScalarNode)node).Value);
		}
	}
}
