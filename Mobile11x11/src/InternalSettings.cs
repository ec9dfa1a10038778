/*
 * Loads a bundled XML text asset in Init and serves typed tuning values from three node groups:
 * the Settings root, its CalculationOfStamina child and its CalculationOfPrize child. Until Init
 * has run, the node fields are null and every getter returns its default. Getters cache nothing
 * and look their node up again on each access. Stamina values are parsed as floats and all others
 * as ints.
 */
using System.Globalization;
using System.IO;
using System.Xml;
using UnityEngine;

/// <summary>
/// Tuning values read from bundled XML; each getter falls back to a default when a node or its
/// Value attribute is missing.
/// </summary>
public class InternalSettings : Singleton<InternalSettings> {

  /// <summary>
  /// Resource path handed to GlobalLoad.Get in Init, written without a file extension.
  /// </summary>
  const string FileName = "Defaults/internalSettings";
  protected XmlDocument _xDoc;
  /// <summary>
  /// The root Settings element, which is the parent from which the stamina and prize groups below
  /// are taken.
  /// </summary>
  protected XmlNode _settings;
  /// <summary>
  /// Null when CalculationOfStamina is absent, in which case only Endurance, Tactic and Time fall
  /// back to their defaults.
  /// </summary>
  protected XmlNode _stamina;
  /// <summary>
  /// Null when CalculationOfPrize is absent, which affects only the three prize getters.
  /// </summary>
  protected XmlNode _prizes;

  public int SaveInterval
  {
      get
      {
          // The same node is selected up to three times per call: once to test it, once to test
          // its attribute and once to read it.
          if (_settings != null && _settings.SelectSingleNode("SaveInterval") != null && _settings.SelectSingleNode("SaveInterval").Attributes["Value"] != null)
          {
              // int.Parse throws on a non-numeric Value; the defaults apply only when the node or
              // attribute is absent.
              return int.Parse(_settings.SelectSingleNode("SaveInterval").Attributes["Value"].Value);
          }
          return 1;
      }
  }

  public int VersionDB
  {
      get
      {
          if (_settings != null && _settings.SelectSingleNode("VersionDB") != null && _settings.SelectSingleNode("VersionDB").Attributes["Value"] != null)
          {
              return int.Parse(_settings.SelectSingleNode("VersionDB").Attributes["Value"].Value);
          }
          return 1;
      }
  }

  public int TeamInputLimit
  {
    get
    {
      if (_settings != null && _settings.SelectSingleNode("TeamInputLimit") != null && _settings.SelectSingleNode("TeamInputLimit").Attributes["Value"] != null)
      {
        return int.Parse(_settings.SelectSingleNode("TeamInputLimit").Attributes["Value"].Value);
      }
      return 18;
    }
  }

  public int PvPTimeout
  {
    get
    {
      if (_settings != null && _settings.SelectSingleNode("PvPTimeout") != null && _settings.SelectSingleNode("PvPTimeout").Attributes["Value"] != null)
      {
        return int.Parse(_settings.SelectSingleNode("PvPTimeout").Attributes["Value"].Value);
      }
      return 30;
    }
  }

  public float Endurance
  {
      get
      {
          // Stamina lookups are relative to _stamina, so Endurance must sit under
          // CalculationOfStamina, not directly under Settings.
          if (_stamina != null && _stamina.SelectSingleNode("Endurance") != null && _stamina.SelectSingleNode("Endurance").Attributes["Value"] != null)
          {
              // float.Parse uses the invariant culture, so a value like "3.5" parses the same
              // whatever the device's decimal separator is.
              return float.Parse(_stamina.SelectSingleNode("Endurance").Attributes["Value"].Value, CultureInfo.InvariantCulture);
          }
          return 6;
      }
  }

  public float Tactic
  {
      get
      {
          if (_stamina != null && _stamina.SelectSingleNode("Tactic") != null && _stamina.SelectSingleNode("Tactic").Attributes["Value"] != null)
          {
            return float.Parse(_stamina.SelectSingleNode("Tactic").Attributes["Value"].Value, CultureInfo.InvariantCulture);
          }
          return 3.5f;
      }
  }

  public float Time
  {
      get
      {
          if (_stamina != null && _stamina.SelectSingleNode("Time") != null && _stamina.SelectSingleNode("Time").Attributes["Value"] != null)
          {
              return float.Parse(_stamina.SelectSingleNode("Time").Attributes["Value"].Value, CultureInfo.InvariantCulture);
          }
          return 90;
      }
  }

  public int ConstPrizeMoney
  {
      get
      {
          // Prize lookups are relative to _prizes, so these nodes must sit under
          // CalculationOfPrize.
          if (_prizes != null && _prizes.SelectSingleNode("ConstPrizeMoney") != null && _prizes.SelectSingleNode("ConstPrizeMoney").Attributes["Value"] != null)
          {
              return int.Parse(_prizes.SelectSingleNode("ConstPrizeMoney").Attributes["Value"].Value);
          }
          return 200;
      }
  }

  public int ConstPrizeXP
  {
      get
      {
          if (_prizes != null && _prizes.SelectSingleNode("ConstPrizeXP") != null && _prizes.SelectSingleNode("ConstPrizeXP").Attributes["Value"] != null)
          {
              return int.Parse(_prizes.SelectSingleNode("ConstPrizeXP").Attributes["Value"].Value);
          }
          return 20;
      }
  }

  public int VictoryPerHour
  {
      get
      {
          if (_prizes != null && _prizes.SelectSingleNode("VictoryPerHour") != null && _prizes.SelectSingleNode("VictoryPerHour").Attributes["Value"] != null)
          {
              return int.Parse(_prizes.SelectSingleNode("VictoryPerHour").Attributes["Value"].Value);
          }
          return 1;
      }
  }

  public void Init()
  {
    // The whole asset text is read into a string, and the reader is closed before parsing begins.
    StringReader tr = new StringReader(GlobalLoad.Get<TextAsset>(FileName, string.Empty).text);
    string xmlTxt = tr.ReadToEnd();
    tr.Close();

    _xDoc = new XmlDocument();
    // With a null resolver, external entities and DTDs are not fetched while parsing.
    _xDoc.XmlResolver = null;
    // LoadXml throws on malformed text before any node field is assigned, so after a failed first
    // call the getters still return their defaults.
    _xDoc.LoadXml(xmlTxt);

    // Settings is taken as the root element; if it is missing, _settings is null and the next line
    // throws.
    _settings = _xDoc.SelectSingleNode("Settings");
    // SelectSingleNode with a bare name matches only direct children of Settings, so a group
    // nested deeper is not found and its values fall back.
    _stamina = _settings.SelectSingleNode("CalculationOfStamina");
    _prizes = _settings.SelectSingleNode("CalculationOfPrize");
  }
}
