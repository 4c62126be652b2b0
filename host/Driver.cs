using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// What the engine's player does around the scripts: registers the scene builders, starts the
    /// game in HunterMenu2, runs frames, hands taps and touches to the scripts and prints the
    /// screen. The command reader (Program) and the tests both go through these methods.
    /// </summary>
    public static class Driver
    {
        public const string FirstScene = "HunterMenu2";

        static bool touching;

        public static void RegisterScenes()
        {
            EngineHost.SceneBuilders[FirstScene] = MenuScene.Build;
            EngineHost.SceneBuilders["MainGame"] = MainGameScene.Build;
        }

        /// <summary>
        /// Loads the menu and runs frames until Manager has read the save (at most ten seconds of
        /// game time). Returns false if it never finished.
        /// </summary>
        public static bool StartGame()
        {
            touching = false;
            EngineHost.LoadSceneImmediately(FirstScene);
            float waited = 0;
            while ((Manager.instance == null || Manager.instance.isInitialisation) && waited < 10)
            {
                EngineHost.Step();
                waited += EngineHost.FixedDeltaTime;
            }
            return Manager.instance != null && !Manager.instance.isInitialisation;
        }

        /// <summary>The object's path from its root, names joined by '/'.</summary>
        public static string PathOf(GameObject go)
        {
            string path = go.name;
            Transform t = go.transform.parent;
            while (t != null)
            {
                path = t.gameObject.name + "/" + path;
                t = t.parent;
            }
            return path;
        }

        /// <summary>The first live object with this path, shown or not.</summary>
        public static GameObject Find(string path)
        {
            foreach (GameObject go in EngineHost.AllGameObjects())
            {
                if (go.name == LastName(path) && PathOf(go) == path)
                {
                    return go;
                }
            }
            return null;
        }

        static string LastName(string path)
        {
            int i = path.LastIndexOf('/');
            return i < 0 ? path : path.Substring(i + 1);
        }

        /// <summary>
        /// Taps the button or toggle at path as a finger would: only a shown, enabled control
        /// answers. A toggle flips; a button raises its onClick. One frame runs after the tap.
        /// Returns the line the host prints.
        /// </summary>
        public static string Tap(string path)
        {
            GameObject go = Find(path);
            if (go == null)
            {
                return "no object " + path;
            }
            if (!go.activeInHierarchy)
            {
                return path + " is not shown";
            }
            Toggle toggle = go.GetComponent<Toggle>();
            Button button = go.GetComponent<Button>();
            string reply;
            if (toggle != null && toggle.enabled)
            {
                toggle.isOn = !toggle.isOn;
                reply = "toggled " + path + (toggle.isOn ? " on" : " off");
            }
            else if (button != null && button.enabled)
            {
                button.onClick.Invoke();
                reply = "tapped " + path;
            }
            else
            {
                return path + " does not respond to a tap";
            }
            EngineHost.Step();
            return reply;
        }

        public static string Wait(float seconds)
        {
            EngineHost.Run(seconds);
            return "waited " + seconds.ToString(CultureInfo.InvariantCulture) + " s, time " + Time.time.ToString("F2", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// One finger on the screen: begin, move or end at a screen point. Each runs one frame
        /// with that phase; between commands a held finger is stationary.
        /// </summary>
        public static string Touch(string phase, float x, float y)
        {
            Vector2 position = new Vector2(x, y);
            TouchPhase touchPhase;
            if (phase == "begin")
            {
                touchPhase = TouchPhase.Began;
            }
            else if (phase == "move" && touching)
            {
                touchPhase = TouchPhase.Moved;
            }
            else if (phase == "end" && touching)
            {
                touchPhase = TouchPhase.Ended;
            }
            else
            {
                return touching ? "touch begin|move|end <x> <y>" : "no finger down: touch begin <x> <y> first";
            }
            UnityEngine.Touch touch = new UnityEngine.Touch();
            touch.phase = touchPhase;
            touch.position = position;
            Input.SetTouches(touch);
            EngineHost.Step();
            if (touchPhase == TouchPhase.Ended)
            {
                touching = false;
                Input.SetTouches();
            }
            else
            {
                touching = true;
                touch.phase = TouchPhase.Stationary;
                Input.SetTouches(touch);
            }
            return "touch " + phase + " at " + F(x) + " " + F(y);
        }

        /// <summary>
        /// The screen: the scene, the camera, the shown texts, toggles and images with their paths, and in MainGame
        /// each unit's side, type, position and health, and each flag.
        /// </summary>
        public static string Show()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("scene " + SceneManager.GetActiveScene().name + ", time " + Time.time.ToString("F2", CultureInfo.InvariantCulture));
            if (Camera.main != null)
            {
                Vector3 c = Camera.main.transform.position;
                sb.Append(", camera at " + F(c.x) + " " + F(c.y) + " " + F(c.z));
            }
            foreach (GameObject go in EngineHost.AllGameObjects())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                Text text = go.GetComponent<Text>();
                if (text != null && text.enabled && !string.IsNullOrEmpty(text.text))
                {
                    sb.Append("\n  " + PathOf(go) + ": " + Short(text.text));
                }
                Toggle toggle = go.GetComponent<Toggle>();
                if (toggle != null)
                {
                    sb.Append("\n  " + PathOf(go) + ": toggle " + (toggle.isOn ? "on" : "off"));
                }
                Image image = go.GetComponent<Image>();
                if (image != null && image.enabled && image.color.a > 0)
                {
                    sb.Append("\n  " + PathOf(go) + ": [image]");
                }
            }
            foreach (UnitController unit in UnityEngine.Object.FindObjectsOfType<UnitController>())
            {
                Vector3 p = unit.transform.position;
                string side = unit.gameObject.CompareTag("myUnit") ? "player" : (unit.gameObject.CompareTag("Unit") ? "enemy" : "dead");
                string health = unit.unitHealth == null ? "?" : F(unit.unitHealth.currentHealth) + "/" + F(unit.unitHealth.maxHealth);
                sb.Append("\n  unit " + side + " " + unit.unitType + " at " + F(p.x) + " " + F(p.z) + " health " + health);
            }
            foreach (FlagController flag in UnityEngine.Object.FindObjectsOfType<FlagController>())
            {
                Vector3 p = flag.transform.position;
                sb.Append("\n  flag " + (flag.isBot ? "enemy" : "player") + " at " + F(p.x) + " " + F(p.z) + (flag.isCarried ? " carried" : ""));
            }
            return sb.ToString();
        }

        static string Short(string s)
        {
            s = s.Replace("\n", "\\n");
            return s.Length > 90 ? s.Substring(0, 87) + "..." : s;
        }

        static string F(float f)
        {
            return f.ToString("0.##", CultureInfo.InvariantCulture);
        }

        public const string Help = "commands: tap <path> | wait <seconds> | touch begin|move|end <x> <y> | show | quit";

        /// <summary>
        /// Runs one command line and returns what the host prints for it; quit is set by "quit".
        /// The scripts' exceptions during the command are reported, and the game goes on as the
        /// engine's player would.
        /// </summary>
        public static string Execute(string line, out bool quit)
        {
            int errors = EngineHost.Exceptions.Count;
            string reply = Run(line, out quit);
            for (int i = errors; i < EngineHost.Exceptions.Count; i++)
            {
                reply += "\n  script error: " + EngineHost.Exceptions[i].GetType().Name + ": " + EngineHost.Exceptions[i].Message;
            }
            return reply;
        }

        static string Run(string line, out bool quit)
        {
            quit = false;
            string[] words = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return Help;
            }
            try
            {
                float x, y, seconds;
                switch (words[0])
                {
                    case "tap":
                        if (words.Length < 2)
                        {
                            return "tap <path>";
                        }
                        return Tap(line.Trim().Substring(3).Trim());
                    case "wait":
                        if (words.Length != 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0)
                        {
                            return "wait <seconds>";
                        }
                        return Wait(seconds);
                    case "touch":
                        if (words.Length != 4 || !float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out x) || !float.TryParse(words[3], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                        {
                            return "touch begin|move|end <x> <y>";
                        }
                        return Touch(words[1], x, y);
                    case "show":
                        return Show();
                    case "quit":
                        quit = true;
                        return "bye";
                    default:
                        return Help;
                }
            }
            catch (Exception e)
            {
                return "error: " + e.GetType().Name + ": " + e.Message;
            }
        }
    }
}
