using UnityEngine;

using selrizo.pvp;

/// <summary>
/// Holds no behaviour of its own.
/// </summary>
public class LeagueTabWindow : MonoBehaviour
{
	void Start () {
	}
	
	void Update () {
	}
}
