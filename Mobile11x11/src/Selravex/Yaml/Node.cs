namespace Selravex.Yaml
{
	/// <summary>
	/// A node of a YAML document: a scalar, a mapping or a sequence. A node that is a value in a
	/// mapping knows its key.
	/// </summary>
	public class Node
	{
		internal string key;

		public string GetKey()
		{
			return key;
		}

		public virtual object value
		{
			get { return this; }
		}
	}
}
