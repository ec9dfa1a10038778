/*
 * Loads manager level rows and feature unlock levels from YAML text and looks up level rows by
 * number. InitFromString replaces the level list and reads the Locks mapping, and
 * GetCurrentManagerLevelParm finds the row for the manager level held in the global game state.
 */
using System.Collections.Generic;
using Selravex.Yaml;

public class ManagerLevelParm
{
    protected Mapping _parm = null;

    public ManagerLevelParm(Mapping parm)
    {
        _parm = parm;
    }

    /// <summary>
    /// Values are parsed from the stored mapping on every read, so each of these keys must be
    /// present and hold an integer.
    /// </summary>
    public int Level { get { return int.Parse(_parm.GetText("Level").text); } }
    public int Experience { get { return int.Parse(_parm.GetText("Experience").text); } }
    public int Bonus { get { return int.Parse(_parm.GetText("Bonus").text); } }
}

public class ManagerProgress
{
    protected List<ManagerLevelParm> mManagerLevels = new List<ManagerLevelParm>();

    protected Mapping _locks = null;

    protected int _pvpLevel;
    public int PVPLevel { get { return _pvpLevel; } }

    protected int _championshipLevel;
    public int ChampionshipLevel { get { return _championshipLevel; } }

    protected int _pvpTournamentLevel;
    public int PVPTournamentLevel { get { return _pvpTournamentLevel; } }

    public void InitFromString(string str)
    {
        mManagerLevels.Clear();

        YamlDocumentSelravex doc = YamlDocumentSelravex.FromYamlContent(str);

        Sequence levels = doc.GetRoot(0).GetSequence("Levels");

        foreach (Mapping row in levels)
        {
            ManagerLevelParm level = new ManagerLevelParm(row);
            mManagerLevels.Add(level);
        }

        _locks = doc.GetRoot(0).GetMapping("Locks");

        // A missing lock key leaves its field unchanged: zero on the first load, or the value from
        // an earlier call.
        Scalar res = _locks.GetText("PVP");
        if (res != null)
            _pvpLevel = int.Parse(res.text);

        res = _locks.GetText("Championship");
        if (res != null)
            _championshipLevel = int.Parse(res.text);

        res = _locks.GetText("PVP_Tournament");
        if (res != null)
            _pvpTournamentLevel = int.Parse(res.text);
    }

    public ManagerLevelParm GetCurrentManagerLevelParm()
    {
        return GetManagerLevelParm(Mobile11x11.Globals.Instance.State.ManagerLevel);
	}

    public ManagerLevelParm GetManagerLevelParm(int level)
    {
        // Returns null when no row has that level; if several rows share a level, the first one
        // wins.
        return mManagerLevels.Find(ts => ts.Level == level);
    }
}
