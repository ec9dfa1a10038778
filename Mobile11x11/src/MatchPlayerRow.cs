/*
 * Match player row. Whenever Data is set, it restyles itself by the player's rarity and then
 * passes the same player object to every cell. The first restyle captures the row's initial
 * sprite, colors and active states. Each later restyle restores those values before applying
 * rarity-specific changes, so a reused row does not keep another player's look.
 */
using UnityEngine;
using Mobile11x11;
using Selravex.UI;

public class MatchPlayerRow : BaseRow
{
    #region Unity inspector

    [SerializeField]
    private SelravexUISprite _lines;

    [SerializeField]
    private SelravexUISprite _background;

    [SerializeField]
    private SelravexUISprite _border;

    #endregion

    /// <summary>
    /// Set once the initial look is captured; the captured values are not overwritten afterwards.
    /// </summary>
    private bool _defaultsSaved;
    private string _defaultBackgroundSprite;
    private Color _defaultBackgroundColor;
    private Color _defaultLinesColor;
    private Color _defaultBorderColor;
    private Color _defaultNameColor;
    private bool _defaultLinesActive;
    private bool _defaultBorderActive;

    public override object Data
    {
        get
        {
            return _data;
        }
        set
        {
            // Data must be a Player, because the cast below throws for any other type; rarity is
            // applied before the cells receive the data.
            _data = value;
            SetRarity((Player)_data);
            foreach (var cell in cells)
            {
                cell.Data = _data;
            }
        }
    }

    /// <summary>
    /// Установка окраса для редкого игрока
    /// </summary>
    private void SetRarity(Player player)
    {
        // Rarity parameters come from the global settings, looked up by the player's RarityId.
        PlayerRarity rarity = Globals.Instance.Parms.RarityParams.GetPlayerRarityById(player.RarityId);

        // The row is first restored to its initial look, so a reused row drops what a previous
        // player set; white rarity keeps that initial look.
        RestoreDefaults();
        if (rarity.Rarity != eRarity.WHITE)
        {
            // Black swaps the background sprite and recolors stripes and name; purple swaps only
            // the sprite; any other non-white rarity tints the background with its BgColor.
            switch (rarity.Rarity)
            {
                case eRarity.BLACK:
                    _background.spriteName = "row_back_black";
                    _lines.color = RarityParams.BLACK_STRIPES_COLOR;

                    PlayerNameCell playerNameCell = GetComponentInChildren<PlayerNameCell>();
                    if (playerNameCell != null)
                    {
                        playerNameCell.Name.color = RarityParams.BLACK_PLAYER_NAME_COLOR;
                    }
                    break;

                case eRarity.PURPLE:
                    _background.spriteName = "row_back_purple";
                    break;

                default:
                    _background.color = rarity.BgColor;
                    break;
            }

            // Every non-white rarity turns lines and border on and tints the border; lines keep
            // their restored color except for black.
            _lines.gameObject.SetActive(true);
            _border.gameObject.SetActive(true);
            _border.color = rarity.BorderColor;
        }
    }

    private void RestoreDefaults()
    {
        // Looked up on every call because the name cell may be absent; its color is saved and
        // restored only when it exists.
        PlayerNameCell nameCell = GetComponentInChildren<PlayerNameCell>();
        if (!_defaultsSaved)
        {
            _defaultBackgroundSprite = _background.spriteName;
            _defaultBackgroundColor = _background.color;
            _defaultLinesColor = _lines.color;
            _defaultBorderColor = _border.color;
            _defaultLinesActive = _lines.gameObject.activeSelf;
            _defaultBorderActive = _border.gameObject.activeSelf;
            if (nameCell != null)
            {
                _defaultNameColor = nameCell.Name.color;
            }
            _defaultsSaved = true;
        }

        _background.spriteName = _defaultBackgroundSprite;
        _background.color = _defaultBackgroundColor;
        _lines.color = _defaultLinesColor;
        _border.color = _defaultBorderColor;
        _lines.gameObject.SetActive(_defaultLinesActive);
        _border.gameObject.SetActive(_defaultBorderActive);
        if (nameCell != null)
        {
            nameCell.Name.color = _defaultNameColor;
        }
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
