/*
 * Tints a texture with a color from the _colors list. On each ping event it snaps to the last
 * color, then fades step by step toward the first color over _timePeriod seconds.
 */
using UnityEngine;
using System.Collections.Generic;
using static ExtentionBehaviour;
using Selravex.UI;

public class PingIndicator : MonoBehaviour {


    /// <summary>
    /// Must hold at least one color, since index Count - 1 is read in Start. The last entry is the
    /// fresh-ping color and the first is the fully faded one.
    /// </summary>
    public List<Color> _colors;
    /// <summary>
    /// Seconds from a ping until the color reaches _colors[0].
    /// </summary>
    public float _timePeriod;

    protected Material _material;
    protected SelravexUITexture _texture;
    protected float _timer;

	// Use this for initialization
	void Start () {
        _texture = GetComponent<SelravexUITexture>();
        _texture.color = _colors[_colors.Count - 1];

        EventManager.Instance.addEventListener(InGameEvent.PING_RECIEVED, PingRecieved);
	}

    void OnDestroy()
    {
        EventManager.Instance.removeEventListener(InGameEvent.PING_RECIEVED, PingRecieved);
    }

    void PingRecieved(CallEventArgs callEventArgs = null)
    {
        _texture.color = _colors[_colors.Count - 1];
        _timer = 0;
    }

	void FixedUpdate () {
        // Time.deltaTime inside FixedUpdate is the fixed timestep, so _timer counts seconds since
        // the last ping.
        _timer += Time.deltaTime;
        UpdateColorDbg();
	}


    void UpdateColorDbg()
    {
        int lastIndex = _colors.Count - 1;
        // k runs from 1 just after a ping to 0 once _timePeriod has passed. Example: 3 colors,
        // period 2, timer 0.5 gives k 0.75 and clampedValue 1.5. Then first is 1, second is 2, and
        // the lerp factor 0.5 gives a color halfway between colors[2] and colors[1].
        float k = Mathf.Clamp01(1 - _timer / _timePeriod);
        float clampedValue = k * lastIndex;

        int first = Mathf.Clamp(Mathf.FloorToInt(clampedValue), 0, lastIndex);
        int second = Mathf.Clamp(first + 1, 0, lastIndex);

        clampedValue = second - clampedValue;
        Color col = Color.Lerp(_colors[second], _colors[first], clampedValue);
        _texture.color = col;
    }
}
