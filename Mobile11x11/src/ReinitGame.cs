/*
 * Resets the running game by destroying objects and state and then loading InitScene. Awake
 * destroys every root GameObject except its own and those whose names appear in IgnoreObjects,
 * then calls Delete or Reset on a long series of singletons and static classes. Awake then starts
 * a coroutine that waits for Resources.UnloadUnusedAssets to complete before loading InitScene.
 */
using System.Collections;
using Mobile11x11;
using UnityEngine;
using UnityEngine.SceneManagement;
using Viewer;
using Viewer.GameEvents;

public class ReinitGame : MonoBehaviour
{

  /// <summary>
  /// Root objects whose names match one of these exactly survive the reset; IsIgnoredObject
  /// compares the whole name, case-sensitively.
  /// </summary>
  private string[] IgnoreObjects = new string[]
  {
    "UI Root",
    "PlayGames_QueueRunner",
    "prime[31]",
    "TapjoyUnity",
    "Facebook"
  };

  void Awake()
  {
    Debug.Log("------------------ Reinit game ----------------------------");
    var prefs = FindObjectsOfType(typeof(GameObject));
    GameObject comp = null;

    for (int i = 0; i < prefs.Length; i++)
    {
      comp = prefs[i] as GameObject;
      // Only root objects are destroyed, since destroying a root also removes its children; this
      // object is skipped so the coroutine started below keeps running.
      if (comp.transform.parent == null && comp != gameObject && !IsIgnoredObject(comp.name))
      {
        Destroy(prefs[i]);
        Debug.Log("Destroy " + comp.name);
      }
    }
      
    GameApp.Delete();
    MainGUI.Reset();
    CDNAccess.Delete();
    LobbyBalancer.Delete();
    AwardManager.Delete();
    DataController.Delete();
    GameEventObserver.Delete();
    MasterPuppeteer.Delete();
    TimeController.Delete();
    MatchRecordController.Delete();
    SubstitutesHistory.Delete();
    ChatController.Delete();
    Globals.Delete();
    LocalNotificationController.Delete();
    GameManager.Delete();
    ManagerNewLevelController.Delete();
    InternalSettings.Delete();
    Settings.Delete();
    HealPlayersManager.Delete();
    BundleManager.Delete();
    SelravexHelperWWW.Delete();
    InApp.Delete();
    // The flag is taken from Social.localUser.authenticated after InApp.Delete has run.
    InApp.NeedInitGC = Social.localUser.authenticated;    
    ViewerReplay.ReplayGameEventObserver.Delete();
    TimeController.Delete();
    DialogsQueue.Delete();

    ResolutionInfo.Reset();

    Debug.Log("------------------ Reinit done ----------------------------");

    StartCoroutine(GoToInit());
  }

  private IEnumerator GoToInit()
  {
    Debug.Log("Unload resources start");
    var aop = Resources.UnloadUnusedAssets();
    // Polls once per frame until the unload finishes, logging on every frame it waits.
    while (!aop.isDone)
    {
      Debug.Log("Unload resources ...");
      yield return null;
    }
    SceneManager.LoadScene("InitScene");
  }

  private bool IsIgnoredObject(string name)
  {
    foreach (var curName in IgnoreObjects)
    {
      if (curName == name)
      {
        return true;
      }
    }
    return false;
  }
}
