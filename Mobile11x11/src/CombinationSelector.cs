/*
 * A tappable tile that shows a Positions value through a child PlayerPosition and exposes its
 * UIEventListener. Selected switches the highlight sprite and the tile's own collider in opposite
 * directions.
 */
using UnityEngine;
using Mobile11x11;
using Selravex;
using Selravex.UI;
using Library11x11;

public class CombinationSelector : MonoBehaviour
{
	private SelravexUISprite _sprite;
	private UIEventListener _listener;
	private PlayerPosition _playerPos;
	private Positions _pos;

	void Awake()
	{
        _sprite = GetComponentInChildren(typeof(SelravexUISprite)) as SelravexUISprite;
		_listener = GetComponent(typeof(UIEventListener)) as UIEventListener;     
		
		_playerPos = gameObject.AddChild<PlayerPosition>(GlobalVars.PlayerPositionBigPath);
		// The child sprite's collider is turned off so that taps land only on this tile's
		// collider.
		_playerPos.SinglePosSpr.GetComponent<Collider>().enabled = false;

        Selected = false;
    }

	public UIEventListener Listener
	{
		get
		{
			return _listener;
		}
	}

	public Positions Position
	{
		get
		{
			return _pos;
		}
		set
		{
			_pos = value;
			_playerPos.SetPositions(_pos);
		}
	}

    public bool Selected
    {
        set
        {
            _sprite.enabled = value;
            // While selected, the tile cannot receive taps. Deselecting hides the sprite and makes
            // the tile tappable again.
            GetComponent<Collider>().enabled = !value;
        }
    }
}
