/*
 * Builds the opponent's team from a PvP match record. It takes the side that is not the local
 * user, copies the profile id, country, name and levels, builds the kit from the shirt colours and
 * type, and creates one player for each main kicker with that kit, before UpdateGuestKit runs.
 */
using selrizo;
using selrizo;
using Mobile11x11;
using Selravex;
using Selravex.Utils;

public class PvPOpponent : TeamInfo
{
    public PvPOpponent(PvPTimeOrder matchInfo)
    {
        // If the local user is the first side, the opponent is the second; in every other case,
        // including when neither id matches, the first side is used.
        var opponentTeam = SFSllxll.Instance.UserData.UserID == matchInfo.first.profile_id ? matchInfo.second : matchInfo.first;


        ProfileID = opponentTeam.profile_id;
        _countryId = opponentTeam.country_id;

        _name = opponentTeam.name;

        PlayerList test = new PlayerList();
        _kit = new KitInfo();
        _kit.PrimaryColor = SelravexUtils.IntToColor(opponentTeam.tshirt.primary_color);
        _kit.SecondaryColor = SelravexUtils.IntToColor(opponentTeam.tshirt.secondary_color);
        _kit.ThirdColor = SelravexUtils.IntToColor(opponentTeam.tshirt.ternary_color);
        _kit.Type = opponentTeam.tshirt.type;
        _vipLevel = opponentTeam.vip_level;
        _managerLevel = opponentTeam.manager_level;
        foreach (Kicker kicker in opponentTeam.main_kickers)
        {
            Player player = new Player();
            player.UpdateFromKicker(kicker, true);
            test.Add(player);
            player.KitInfo = _kit;
        }
        _list = test;
        UpdateGuestKit();
    }

    public long ProfileID { get; private set; }

    /// <summary>
    /// Returns the country id copied from the match data in the constructor.
    /// </summary>
    public override int CountryID { get { return _countryId; } }
}
