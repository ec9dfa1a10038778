using Selravex.Yaml;

namespace Mobile11x11
{
	/// <summary>
	/// One entry of a light or heavy injury list in the injury parameters.
	/// </summary>
	public class InjuryParm
	{
		protected Mapping _parm = null;

		public InjuryParm(Mapping parm)
		{
			_parm = parm;
		}
	}
}
