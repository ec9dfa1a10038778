/*
 * Shows one alliance member's flag and name and lets the user pick a new role by toggling three
 * pin sprites. Setting Data fills the view and seeds SelectedRole from the member's current role.
 * Each click handler turns on one pin, turns off the other two and overwrites SelectedRole, which
 * the caller reads and compares with the stored role.
 */
using UnityEngine;
using Selravex.UI;
/// <summary>
/// Role picker for one member; the three pins act as radio buttons for member, admin and moderator.
/// </summary>
public class AllianceSelectRoleContent : MonoBehaviour
{
    [SerializeField]
    private Flag _flag;
    [SerializeField]
    private SelravexUILabel _teamName;
    [SerializeField]
    private SelravexUISprite _pin1;
    [SerializeField]
    private SelravexUISprite _pin2;
    [SerializeField]
    private SelravexUISprite _pin3;
    [SerializeField]
    private SelravexUILabel _role1;
    [SerializeField]
    private SelravexUILabel _role2;
    [SerializeField]
    private SelravexUILabel _role3;
    private AllianceUserCell _cell;
    /// <summary>
    /// Holds the pending choice apart from _cell.Data.Role, so an unchanged role can be detected;
    /// until Data is set it has the enum default.
    /// </summary>
    public eAllianceRoles SelectedRole;
    public AllianceUserCell Data
    {
        get { return _cell; }
        set
        {
            // Assumes all pins start hidden; only the pin for the current role is switched on
            // here.
            _cell = value;
            _flag.CountryID = _cell.Data.CountryId;
            _teamName.text = _cell.Data.DisplayName;
            // A role outside these three cases shows no pin but still becomes SelectedRole below.
            switch (_cell.Data.Role)
            {
                case eAllianceRoles.E_MEMBER:
                    _pin1.gameObject.SetActive(true);
                    break;
                case eAllianceRoles.E_ADMIN:
                    _pin2.gameObject.SetActive(true);
                    break;
                case eAllianceRoles.E_MODERATOR:
                    _pin3.gameObject.SetActive(true);
                    break;
            }
            SelectedRole = _cell.Data.Role;
        }
    }
    /// <summary>
    /// Pins 1, 2 and 3 stand for member, admin and moderator in every handler.
    /// </summary>
    public void OnMemberClick()
    {
        _pin1.gameObject.SetActive(true);
        _pin2.gameObject.SetActive(false);
        _pin3.gameObject.SetActive(false);
        SelectedRole = eAllianceRoles.E_MEMBER;
    }
    public void OnAdminClick()
    {
        _pin1.gameObject.SetActive(false);
        _pin2.gameObject.SetActive(true);
        _pin3.gameObject.SetActive(false);
        SelectedRole = eAllianceRoles.E_ADMIN;
    }
    public void OnModerClick()
    {
        _pin1.gameObject.SetActive(false);
        _pin2.gameObject.SetActive(false);
        _pin3.gameObject.SetActive(true);
        SelectedRole = eAllianceRoles.E_MODERATOR;
    }
}
