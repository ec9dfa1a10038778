using System;
using System.Diagnostics;
using UnityEngine;

namespace Mobile11x11.Tests
{
    // A fresh game on a fresh device: no objects, no saved preferences, the parameters loaded.
    internal static class TestGame
    {
        public static void New(bool loadParameters = true)
        {
            EngineHost.Reset();
            PlayerPrefs.DeleteAll();
            PlayerPrefs.Save();
            EventManager.Delete();
            GameManager.Delete();
            LobbyBalancer.Delete();
            LocalNotificationController.Delete();
            Singleton<Globals>.Delete();
            HealPlayersManager.Delete();
            ChatController.Delete();
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            PermissionsManager.Current.Reset();
            if (loadParameters)
                Globals.Instance.Parms.Load();
        }

        /// <summary>
        /// Starts the program as the engine does and boots it to the main screen, the accounts
        /// permission granted, against a server on the balancer's port.
        /// </summary>
        public static void Boot()
        {
            New(false);
            global::Player.Scenes.Register();
            UnityEngine.SceneManagement.SceneManager.LoadScene("InitScene");
            RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<MessageDialog>() != null);
            Click("DialogButton(Clone)");
            RunUntil(() => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == GameManager.MainScene && TopMenu.Instance != null);
            RunUntil(() => SelravexUIRoot.Instance.GetModuleComponent<NewsDialog>() != null);
            SelravexUIRoot.Instance.GetModuleComponent<NewsDialog>().DestroyDialogNow(true);
            Globals.Instance.State.NewsMgr.Items.Clear();
            EngineHost.Frame();
        }

        /// <summary>Boots against the server, does what opens the dialog T, and waits until it is ready.</summary>
        public static T BootAndOpen<T>(Server.GameServer server, Action open, Func<T, bool> ready) where T : Component
        {
            server.Start();
            Boot();
            open();
            T dialog = SelravexUIRoot.Instance.GetModuleComponent<T>();
            RunUntil(() => ready(dialog));
            return dialog;
        }

        /// <summary>Logs in to the server stand-in, as the boot would once it has chosen it.</summary>
        public static void LogIn(Server.GameServer server)
        {
            SFSllxll.Instance.ConnectionSetup("127.0.0.1", server.Port);
            SFSllxll.Instance.Connect();
            RunUntil(() => SFSllxll.Instance.UserData.UserID == Server.GameAccount.ProfileId);
        }

        /// <summary>The main screen's scene, as the boot ends on it.</summary>
        public static void OpenMainScreen()
        {
            global::Player.Scenes.Register();
            UnityEngine.SceneManagement.SceneManager.LoadScene(GameManager.MainScene);
            // The scene loads at the end of a frame, and its objects start in the next.
            EngineHost.RunFrames(2);
        }

        /// <summary>Clicks the active object so named, as a touch on it would.</summary>
        public static void Click(string name)
        {
            UICamera.Click(global::Player.Program.Find(name));
            EngineHost.Frame();
        }

        /// <summary>Runs frames until done holds, for at most ten seconds of real time.</summary>
        public static void RunUntil(Func<bool> done)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.Elapsed.TotalSeconds > 10)
                    throw new TimeoutException("The game did not get there");
                EngineHost.Frame();
                System.Threading.Thread.Sleep(2);
            }
        }
    }
}
