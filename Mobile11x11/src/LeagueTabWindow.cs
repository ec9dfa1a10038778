/*
 * An empty MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;

using selrizo;

public class LeagueTabWindow : MonoBehaviour
{
	void Start () {
	}
	
	void Update () {
	}
}
