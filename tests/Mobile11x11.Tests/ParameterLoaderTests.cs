/*
 * Feeds the parameter loaders their inputs and checks the parsed values. The checks then run again
 * under a culture whose decimal separator is a comma, so values such as 1.5 and 3.5 must parse the
 * same whatever the device culture is.
 */
using System.Globalization;
using Mobile11x11;
using selrizo;
using Xunit;

namespace Mobile11x11.Tests
{
    // The parameter loaders, on the data they are given.
    public class ParameterLoaderTests
    {
        [Fact]
        public void InjuryParametersReadTheirYaml()
        {
            var injuries = new InjuryParameters();

            // Entries from both lists land in AllInjuryParms in file order: the two light ones at
            // 0 and 1, the heavy one at 2.
            injuries.InitFromText(
                "Injury:\n" +
                "  InjuryThreshold: 30\n" +
                "  PriceMultiplier: 1.5\n" +
                "  LightInjury:\n" +
                "    - { Days: 1 }\n" +
                "    - { Days: 2 }\n" +
                "  HeavyInjury:\n" +
                "    - { Days: 7 }\n");

            Assert.Equal(30, injuries.InjuryThreshold);
            Assert.Equal(1.5f, injuries.PriceMultiplier);
            Assert.Equal(2, injuries.GetInjuryParams(InjuryType.LIGHT).Count);
            Assert.Single(injuries.GetInjuryParams(InjuryType.HEAVY));
            Assert.Equal(injuries.GetInjuryParams(InjuryType.HEAVY)[0], injuries.AllInjuryParms[2]);
        }

        [Fact]
        public void InternalSettingsReadTheShippedFile()
        {
            // Delete drops the current instance so Init reads the settings again.
            InternalSettings.Delete();
            InternalSettings.Instance.Init();

            Assert.Equal(18, InternalSettings.Instance.TeamInputLimit);
            Assert.Equal(30, InternalSettings.Instance.PvPTimeout);
            Assert.Equal(3.5f, InternalSettings.Instance.Tactic);
            Assert.Equal(200, InternalSettings.Instance.ConstPrizeMoney);
        }

        [Fact]
        public void DecimalsReadTheSameWhereTheDecimalSeparatorIsAComma()
        {
            // The device culture is saved and put back in finally, so a failing assertion cannot
            // leave the comma culture in place for later tests.
            CultureInfo device = CultureInfo.CurrentCulture;
            CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            comma.NumberFormat.NumberDecimalSeparator = ",";
            // With the dot as group separator, a parse that used the current culture would read
            // 1.5 as 15 instead of failing.
            comma.NumberFormat.NumberGroupSeparator = ".";
            CultureInfo.CurrentCulture = comma;
            try
            {
                InjuryParametersReadTheirYaml();
                InternalSettingsReadTheShippedFile();
                TestGame.New();
                Assert.Equal(0.1f, Globals.Instance.Parms.TrainTalentStep);
                Assert.Equal(1.05f, Globals.Instance.Parms.VipLevels[0].ExpBonusFactor);
            }
            finally
            {
                CultureInfo.CurrentCulture = device;
            }
        }
    }
}
