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
            Singleton<Globals>.Delete();
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            PermissionsManager.Current.Reset();
            if (loadParameters)
                Globals.Instance.Parms.Load();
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
