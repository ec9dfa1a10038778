/*
 * A YAML leaf node whose text is both its value and its string form.
 */
namespace Selravex.Yaml
{
	public class Scalar : Node
	{
		public string text;

		public Scalar(string text)
		{
			this.text = text;
		}

		public override object value
		{
			get { return text; }
		}

		public override string ToString()
		{
			return text;
		}
	}
}
