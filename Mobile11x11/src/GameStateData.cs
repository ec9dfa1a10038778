/*
 * Plain data record for one game state entry: state, substate, type, payload, id and display
 * flags, with defaults.
 */
using Newtonsoft.Json;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using Mobile11x11;
using Selravex;
using Selravex.Utils;
using SmartFoxClientAPI;

public class GameStateData
{
	public eGameState state;
	public int substate = 0;
	public eStateType type;
	public object data;
	public int id;
	public bool fullscreenDialog = false;
	public bool manualState = false;
	public bool push = true;
}
