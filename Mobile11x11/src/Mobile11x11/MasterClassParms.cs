/*
 * Holds master class training settings parsed from YAML and answers whether a player can train,
 * how long it takes and what it costs. Parse fills the base price table by talent, one
 * MasterClassTrainingParm per training type, and the shared dependency list. The query methods
 * then index each type's TrainTime by the player's perk level or talent. IsTrainAvailable guards
 * GetTrainTime and GetTrainTimeStruct, while GetTrainPrice reads the tables directly and also uses
 * the global Parms instance and the staff discount.
 */
using System.Collections.Generic;
using System.Globalization;
using Selravex.Yaml;
using UnityEngine;

namespace Mobile11x11
{
    /// <summary>
    /// One TrainTime entry: Time comes from the row's Time column, and Price is a per-level
    /// multiplier that defaults to 1.
    /// </summary>
    public class MCTimeStruct
    {
        public int Time;
        public float Price;
        public MCTimeStruct(int time, float price = 1)
        {
            Time = time;
            Price = price;
        }
    }

    public class MasterClassTrainingParm
    {
        private float _priceCoeff;
        /// <summary>
        /// PriceCoeff and SkipMultiplier are required; PriceMultiplierUpgrade stays 0 when it is
        /// absent. timeKey names the row column whose value becomes the TrainTime key.
        /// </summary>
        public MasterClassTrainingParm(Mapping parm, string timeKey = "")
        {
            _priceCoeff = float.Parse(parm.GetText("PriceCoeff").text, CultureInfo.InvariantCulture);
            SkipMultipler = float.Parse(parm.GetText("SkipMultiplier").text, CultureInfo.InvariantCulture);

            var priceMult = parm.GetText("PriceMultiplierUpgrade");
            if (priceMult != null)
            {
                PriceMultiplierUpgrade = float.Parse(priceMult.text, CultureInfo.InvariantCulture);
            }

            TrainTime = new Dictionary<int, MCTimeStruct>();

            var iTime = parm.GetText("Time");
            if (iTime != null)
            {
                // A single Time value yields one entry under key 0, which is the key position
                // training is looked up by.
                var time = int.Parse(iTime.text);
                var ts = new MCTimeStruct(time);
                TrainTime[0] = ts;
            }
            else
            {
                var training = parm.GetSequence("Training");
                foreach (Mapping row in training)
                {
                    var hours = int.Parse(row.GetText("Time").text);
                    // Rows whose Time is -1 are left out of TrainTime entirely.
                    if (hours == -1)
                    {
                        continue;
                    }
                    var time = int.Parse(row.GetText(timeKey).text);
                    var price = 1f;
                    if (row.GetText("Price") != null)
                        price = float.Parse(row.GetText("Price").text, CultureInfo.InvariantCulture);
                    var ts = new MCTimeStruct(hours, price);
                    // Add throws on a repeated key, so the timeKey column must be unique across
                    // rows.
                    TrainTime.Add(time, ts);
                }
            }

            var dependencies = parm.GetSequence("Dependencies");
            Dependencies = new List<Dependency>();
            // Dependencies are optional here, unlike in MasterClassParms.Parse.
            if (dependencies != null)
            {
                foreach (Mapping row in dependencies)
                {
                    Dependency depend = new Dependency(row);
                    Dependencies.Add(depend);
                }
            }
        }

        public float SkipMultipler { get; set; }
        public Dictionary<int, MCTimeStruct> TrainTime { get; set; }
        public List<Dependency> Dependencies { get; set; }
        public float PriceMultiplierUpgrade { get; set; }

        public float PriceCoeff { get { return _priceCoeff; } }
    }

	public class MasterClassParms
	{
		private Dictionary<selrizo.MasterClassType, MasterClassTrainingParm> _trainingParms;

        private List<Dependency> _dependencies;

		public MasterClassParms()
		{
		}

		public Dictionary<selrizo.MasterClassType, MasterClassTrainingParm> TrainingParms
		{
			get { return _trainingParms; }
		}

		public List<Dependency> Dependencies
		{
			get { return _dependencies; }
		}

        private Dictionary<int, int> BaseTalentPrices
		{
			get;
			set;
		}

		public void Parse(Mapping parms)
		{
            BaseTalentPrices = new Dictionary<int, int>();
            Sequence baseSalary = parms.GetSequence("BaseTalentPrices");
			// Each entry is a two-item sequence, talent level first and base price second; a
			// repeated talent makes Add throw.
			foreach (Node l in baseSalary.nodesInside)
			{
				Scalar s = (Scalar)((Sequence)l).nodesInside[0];
				Scalar s2 = (Scalar)((Sequence)l).nodesInside[1];
				BaseTalentPrices.Add(int.Parse(s.text), int.Parse(s2.text));
            }



			Mapping trainings = parms.GetMapping("Trainings");

			_trainingParms = new Dictionary<selrizo.MasterClassType, MasterClassTrainingParm>();
            // Perk and talent trainings key their rows by the Perks and Talent columns; position
            // and tactic pass the default empty key.
            _trainingParms.Add(selrizo.MasterClassType.POSITION_TRAINING, new MasterClassTrainingParm(trainings.GetMapping("PositionTraining")));
            _trainingParms.Add(selrizo.MasterClassType.PERK_TRAINING, new MasterClassTrainingParm(trainings.GetMapping("PerkTraining"), "Perks"));
            _trainingParms.Add(selrizo.MasterClassType.TALENT_TRAINING, new MasterClassTrainingParm(trainings.GetMapping("TalentTraining"), "Talent"));
            _trainingParms.Add(selrizo.MasterClassType.TACTIC, new MasterClassTrainingParm(trainings.GetMapping("TacticTraining")));

            Sequence dependencies = parms.GetSequence("Dependencies");
            _dependencies = new List<Dependency>();
            // The Dependencies sequence must exist here, since the loop enumerates it directly.
            foreach (Mapping row in dependencies)
            {
                Dependency depend = new Dependency(row);
                _dependencies.Add(depend);
            }
        }

		public bool TryGetPriceByLvl(int lvl, out int price)
		{
			// price stays -1 whenever the level has no entry.
			price = -1;
			if (BaseTalentPrices.ContainsKey(lvl))
			{
				price = BaseTalentPrices[lvl];
				return true;
			}
			return false;
        }

        public bool IsTrainAvailable(selrizo.MasterClassType trainType, Player player)
        {
            // A player with an active master class training cannot start another; TACTIC and any
            // other type also return false.
            if (!player.MasterClassTrainActive)
            {
                switch (trainType)
                {
                    case selrizo.MasterClassType.POSITION_TRAINING:
                        return Globals.Instance.Parms.PositionCombination.CanReceiveCombination(player);
                    case selrizo.MasterClassType.PERK_TRAINING:
                        // Perk training is open while the summary perk level is below the number
                        // of TrainTime entries, and talent training also allows equality. With 5
                        // entries, perk levels 0 to 4 qualify, and talent values up to 5.
                        return player.SummaryPerksLevel < _trainingParms[trainType].TrainTime.Count;
                    case selrizo.MasterClassType.TALENT_TRAINING:
                        return (int)player.Talent <= _trainingParms[trainType].TrainTime.Count;
                }
            }
            return false;
        }

		public int GetTrainTime(selrizo.MasterClassType trainType, Player player)
		{
            if (IsTrainAvailable(trainType, player))
            {
                switch (trainType)
                {
                    case selrizo.MasterClassType.POSITION_TRAINING:
                        // Indexing requires a TrainTime entry keyed by the player's level; the
                        // availability check counts entries and does not test the keys.
                        return _trainingParms[trainType].TrainTime[0].Time;
                    case selrizo.MasterClassType.PERK_TRAINING:
                        return _trainingParms[trainType].TrainTime[player.SummaryPerksLevel].Time;
                    case selrizo.MasterClassType.TALENT_TRAINING:
                        return _trainingParms[trainType].TrainTime[(int)player.Talent].Time;
                }
            }
			// Training that is not available, and TACTIC, give 0.
			return 0;
        }

        public MCTimeStruct GetTrainTimeStruct(selrizo.MasterClassType trainType, Player player)
        {
            if (IsTrainAvailable(trainType, player))
            {
                switch (trainType)
                {
                    case selrizo.MasterClassType.POSITION_TRAINING:
                        return _trainingParms[trainType].TrainTime[0];
                    case selrizo.MasterClassType.PERK_TRAINING:
                        return _trainingParms[trainType].TrainTime[player.SummaryPerksLevel];
                    case selrizo.MasterClassType.TALENT_TRAINING:
                        return _trainingParms[trainType].TrainTime[(int)player.Talent];
                }
            }
            // Returns null in the cases where GetTrainTime returns 0.
            return null;
        }


		public int GetTrainPrice(selrizo.MasterClassType trainType, Player player)
		{
			// The base price is read from the global Parms instance, not from this object, and
			// there must be an entry for the player's talent; there is no availability check here.
			int priceBase = Globals.Instance.Parms.MasterClassParms.BaseTalentPrices[(int)player.Talent];
			float priceCoeff = 0;

			switch (trainType)
			{
				case selrizo.MasterClassType.POSITION_TRAINING:
                    // Position training has no per-level coefficient: the base price times the
                    // training's PriceCoeff.
                    priceCoeff = 1;
					break;
				case selrizo.MasterClassType.PERK_TRAINING:
                    // Example: Price 2, multiplier 1.5 and talent 3 give 2 * 1.5^2 = 4.5 times the
                    // base price before the discount.
                    priceCoeff = _trainingParms[trainType].TrainTime[player.SummaryPerksLevel].Price * Mathf.Pow(_trainingParms[trainType].PriceMultiplierUpgrade, (int)player.Talent - 1);
                    break;
				case selrizo.MasterClassType.TALENT_TRAINING:
                    // Example: Price 1.5, multiplier 1.2 and perk level 2 give 1.5 * 1.2^2 = 2.16
                    // times the base price before the discount. TACTIC keeps priceCoeff at 0.
                    priceCoeff = _trainingParms[trainType].TrainTime[(int)player.Talent].Price * Mathf.Pow(_trainingParms[trainType].PriceMultiplierUpgrade, player.SummaryPerksLevel);
                    break;
			}

			priceCoeff *= Globals.Instance.State.Staff.Veterans.GetCurrentDiscountMultiplier(); //discount
			// The product is floored before being rounded down to three leading digits. Example:
			// base 1000, coefficient 2.16, no discount and PriceCoeff 1 give 2160 before that
			// rounding.
			return Utils.RoundDownToFirstDigits(Mathf.Floor(priceBase * priceCoeff * _trainingParms[trainType].PriceCoeff), 3);
		}
	}
}
