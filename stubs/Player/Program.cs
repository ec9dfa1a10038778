// Stand-in for the Unity player: it loads InitScene and runs the client's frames, 60 a second,
// reading commands on standard input, one a line, until `quit` or the end of input:
// wait SECONDS, click NAME, type NAME TEXT, key KEYCODE, pause, resume, offline, online,
// permission grant|deny|skip, ui (the active object tree: the stand-in for the screen).
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Player
{
    public static class Program
    {
        public static void Main()
        {
            Scenes.Register();
            SceneManager.LoadScene("InitScene");
            BlockingCollection<string> commands = new BlockingCollection<string>();
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                    commands.Add(line);
                commands.CompleteAdding();
            }) { IsBackground = true }.Start();

            while (!EngineHost.QuitRequested)
            {
                string command;
                if (commands.TryTake(out command, (int)(EngineHost.FrameTime * 1000)))
                {
                    if (!Run(command))
                        break;
                }
                else if (commands.IsCompleted)
                {
                    break;
                }
                EngineHost.Frame();
            }
        }

        /// <summary>Runs one command; false to stop.</summary>
        public static bool Run(string line)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return true;
            switch (words[0])
            {
                case "quit": return false;
                case "wait": Wait(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture)); break;
                case "click": UICamera.Click(Pressed(Find(string.Join(" ", words.Skip(1))))); break;
                case "type": Find(words[1]).GetComponent<UIInput>().value = words.Length > 2 ? words[2] : string.Empty; break;
                case "key": Input.Press((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true)); break;
                case "pause": EngineHost.Pause(true); break;
                case "resume": EngineHost.Pause(false); break;
                case "offline": Application.internetReachability = NetworkReachability.NotReachable; break;
                case "online": Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork; break;
                case "permission": PermissionsManager.Current.NextAnswer = (PermissionsManager.Answer)Enum.Parse(typeof(PermissionsManager.Answer), words[1], true); break;
                case "ui": Console.Write(Tree()); break;
                default: Console.WriteLine("Unknown command: " + words[0]); break;
            }
            return true;
        }

        /// <summary>Runs frames for the seconds given, at their pace, so the network has its time too.</summary>
        private static void Wait(float seconds)
        {
            for (int i = 0; i < Mathf.CeilToInt(seconds / EngineHost.FrameTime) && !EngineHost.QuitRequested; i++)
            {
                EngineHost.Frame();
                Thread.Sleep((int)(EngineHost.FrameTime * 1000));
            }
        }

        /// <summary>What a touch on the object presses: the button a button's place made, or the object itself.</summary>
        private static GameObject Pressed(GameObject target)
        {
            DialogButtonCreator place = target != null ? target.GetComponent<DialogButtonCreator>() : null;
            DialogButton made = place != null ? place.GetComponentInChildren<DialogButton>() : null;
            return made != null ? made.gameObject : target;
        }

        /// <summary>
        /// The active object so named, or else the button showing that text, or else the object
        /// at the path PARENT/CHILD from the object so named; of several, the last made, which
        /// lies on top where a touch lands.
        /// </summary>
        public static GameObject Find(string name)
        {
            GameObject[] active = UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).Where(g => g.activeInHierarchy).ToArray();
            GameObject found = active.LastOrDefault(g => g.name == name)
                ?? active.LastOrDefault(g => g.GetComponent<UIButton>() != null && g.GetComponentsInChildren<UILabel>().Any(l => l.text == name));
            int slash = name.IndexOf('/');
            if (found != null || slash <= 0)
                return found;
            GameObject parent = Find(name.Substring(0, slash));
            Transform child = parent != null ? parent.transform.Find(name.Substring(slash + 1)) : null;
            return child != null ? child.gameObject : null;
        }

        /// <summary>The active objects, each with its label's text or its sprite's name.</summary>
        public static string Tree()
        {
            StringBuilder text = new StringBuilder();
            foreach (Transform root in UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.parent == null && t.gameObject.activeSelf))
                Write(root, 0, text);
            return text.ToString();
        }

        private static void Write(Transform node, int depth, StringBuilder text)
        {
            text.Append(' ', depth * 2).Append(node.name);
            UILabel label = node.GetComponent<UILabel>();
            UISprite sprite = node.GetComponent<UISprite>();
            if (label != null && !string.IsNullOrEmpty(label.text))
                text.Append(" \"").Append(label.text).Append('"');
            else if (sprite != null && !string.IsNullOrEmpty(sprite.spriteName))
                text.Append(" [").Append(sprite.spriteName).Append(']');
            text.AppendLine();
            for (int i = 0; i < node.childCount; i++)
            {
                Transform child = node.GetChild(i);
                if (child.gameObject.activeSelf)
                    Write(child, depth + 1, text);
            }
        }
    }
}
