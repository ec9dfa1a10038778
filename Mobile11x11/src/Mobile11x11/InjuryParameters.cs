/*
 * Holds the injury threshold, the price multiplier and the light, heavy and combined InjuryParm
 * lists. InitFromText in the partial fills them. The properties hand out the live lists, so a
 * caller that edits one changes this object's state.
 */
using System.Collections.Generic;
using selrizo;


namespace Mobile11x11
{
	public partial class InjuryParameters
	{
		protected int _injuryThreshold;
		protected float _priceMultiplier;
		protected List<InjuryParm> _lightInjuryParms;
		protected List<InjuryParm> _heavyInjuryParms;
		protected List<InjuryParm> _allInjuryParms;
		
        public int InjuryThreshold { get { return _injuryThreshold; } }
        public float PriceMultiplier { get { return _priceMultiplier; } }

        public List<InjuryParm> LightInjuryParms { get { return _lightInjuryParms; } }
		public List<InjuryParm> HeavyInjuryParms { get { return _heavyInjuryParms; } }
		public List<InjuryParm> AllInjuryParms { get { return _allInjuryParms; } }
		  

		
		/// <summary>
		/// The lists are created empty here so that InitFromText can append to them straight away.
		/// </summary>
		public InjuryParameters()
		{
			_lightInjuryParms = new List<InjuryParm>();
			_heavyInjuryParms = new List<InjuryParm>();
			_allInjuryParms = new List<InjuryParm>();
		}

        /// <summary>
        /// Returns the stored list itself, not a copy. Any type other than LIGHT or HEAVY gets
        /// null.
        /// </summary>
        public List<InjuryParm> GetInjuryParams(InjuryType type)
        {
            switch (type) {
                case InjuryType.LIGHT: return _lightInjuryParms;
                case InjuryType.HEAVY: return _heavyInjuryParms;
            }
            return null;
        }
	}
}
