// Stand-in for the Android runtime permissions plugin (a device service): it holds the granted
// permissions and answers each request with the choice the host set (grant by default, deny or
// skip). A permission denied once may be asked again; denied twice, the device no longer asks.
using System;
using System.Collections.Generic;
using UnityEngine;

public class PermissionsManager
{
    public enum Answer { Grant, Deny, Skip }

    public static PermissionsManager Current { get; } = new PermissionsManager();

    /// <summary>What the user answers to the next requests; set by the host.</summary>
    public Answer NextAnswer { get; set; }

    private readonly HashSet<string> granted = new HashSet<string>();
    private readonly Dictionary<string, int> denials = new Dictionary<string, int>();

    public event Action<string> OnGrantedCallBack;
    public event Action<string> OnDeniedCallBack;
    public event Action<string> OnUserSkipCallBack;

    public bool ShouldAskForPermission(string permission) { return !granted.Contains(permission); }

    public bool ShouldAskForUngrantedPermission(string permission)
    {
        int count;
        return !granted.Contains(permission) && denials.TryGetValue(permission, out count) && count < 2;
    }

    public void RequestPermissionIfNeeded(string permission)
    {
        if (granted.Contains(permission)) { if (OnGrantedCallBack != null) OnGrantedCallBack(permission); }
        else Request(permission);
    }

    public void RequestPermission(string permission, string title, string message, string ok, string cancel)
    {
        Debug.Log(title + ": " + message);
        Request(permission);
    }

    public void RequestGoToSettings() { Debug.Log("PermissionsManager: the application's settings are opened"); }

    /// <summary>Forgets what was granted and denied: a fresh install.</summary>
    public void Reset() { granted.Clear(); denials.Clear(); NextAnswer = Answer.Grant; }

    private void Request(string permission)
    {
        switch (NextAnswer)
        {
            case Answer.Grant:
                granted.Add(permission);
                if (OnGrantedCallBack != null) OnGrantedCallBack(permission);
                break;
            case Answer.Deny:
                int count;
                denials.TryGetValue(permission, out count);
                denials[permission] = count + 1;
                if (OnDeniedCallBack != null) OnDeniedCallBack(permission);
                break;
            default:
                if (OnUserSkipCallBack != null) OnUserSkipCallBack(permission);
                break;
        }
    }
}
