using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Runs web requests and hands each answer to its callback with the requested url; a failed
/// request hands on a null WWW, or, when repeatOnError is set, is made again a second later.
/// </summary>
public class SelravexHelperWWW : MonoBehaviourSingleton<SelravexHelperWWW>
{
	public void ExecWWW(string url, Action<object, WWW> callback, bool repeatOnError)
	{
		StartCoroutine(Exec(url, callback, repeatOnError));
	}

	private IEnumerator Exec(string url, Action<object, WWW> callback, bool repeatOnError)
	{
		while (true)
		{
			WWW www = new WWW(url);
			yield return www;
			if (www.error == null)
			{
				callback(url, www);
				yield break;
			}
			Debug.LogWarning("WWW " + url + " failed: " + www.error);
			if (!repeatOnError)
			{
				callback(url, null);
				yield break;
			}
			yield return new WaitForSeconds(1f);
		}
	}
}
