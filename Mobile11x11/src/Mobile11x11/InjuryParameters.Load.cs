/*
 * Builds injury settings from YAML text. It reads the threshold and price multiplier under the
 * root mapping "Injury", then turns each entry of its "LightInjury" and "HeavyInjury" sequences
 * into an InjuryParm.
 */
using System.Globalization;
using Selravex.Yaml;

namespace Mobile11x11
{
	public partial class InjuryParameters
	{
		public void InitFromText(string text)
		{
			YamlDocumentSelravex document = YamlDocumentSelravex.FromYamlContent(text);
			Mapping stage = document.GetRoot(0).GetMapping("Injury");
			_injuryThreshold = int.Parse(stage.GetNode("InjuryThreshold").value.ToString(), CultureInfo.InvariantCulture);
			_priceMultiplier = float.Parse(stage.GetNode("PriceMultiplier").value.ToString(), CultureInfo.InvariantCulture);			
			
			var injuryLight = stage.GetSequence("LightInjury");
			foreach (var it in injuryLight)
			{
				// Each entry goes into its own list and also into the combined list, so
				// AllInjuryParms holds all light entries before the heavy ones. Nothing is cleared
				// first, so a second call appends duplicates.
				InjuryParm info = new InjuryParm(it as Mapping);
				_lightInjuryParms.Add(info);
				_allInjuryParms.Add(info);
			}

			var injuryHeavy = stage.GetSequence("HeavyInjury");
			foreach (var it in injuryHeavy)
			{
				InjuryParm info = new InjuryParm(it as Mapping);
				_heavyInjuryParms.Add(info);
				_allInjuryParms.Add(info);
			}
		}
	}
}
