// Stand-in for the Unity engine's player loop and scene/object bookkeeping (UnityEngine), written for this project's
// scripts; not Unity's code. This is the driver API that the host and the tests use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineHost
    {
        public const float FixedDeltaTime = 0.02f;

        // Builders of the scenes, by scene name (set them with the indexer; Reset keeps them).
        public static readonly Dictionary<string, Action> SceneBuilders = new Dictionary<string, Action>();

        // Other stand-ins add their own reset here (singletons, services).
        internal static readonly List<Action> ResetHooks = new List<Action>();

        // Debug.Log and print write here.
        public static TextWriter Log = TextWriter.Null;

        // Exceptions thrown by script messages (Awake, Start, Update, Invoke, ...), logged and kept as the engine does.
        public static readonly List<Exception> Exceptions = new List<Exception>();

        sealed class PendingInvoke
        {
            public MonoBehaviour target;
            public string method;
            public double due;
            public long order;
        }

        /// <summary>
        /// Only these six messages reach scripts; Unity also sends OnEnable, OnDisable, OnDestroy,
        /// OnTriggerStay and OnTriggerExit, and runs a Start that returns IEnumerator as a
        /// coroutine, which Send here only invokes once.
        /// </summary>
        sealed class Messages
        {
            public MethodInfo awake, start, update, fixedUpdate, lateUpdate, triggerEnter;
        }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
        static readonly Dictionary<Type, Messages> messageCache = new Dictionary<Type, Messages>();
        static HashSet<long> overlapping = new HashSet<long>();
        static long invokeOrder;
        static double now;
        static string pendingScene;
        internal static string activeScene = "";

        public static void Reset()
        {
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components)
                {
                    c.destroyed = true;
                }
            }
            objects.Clear();
            invokes.Clear();
            destroys.Clear();
            overlapping = new HashSet<long>();
            Exceptions.Clear();
            now = 0;
            Time.time = 0f;
            Time.deltaTime = 0f;
            pendingScene = null;
            activeScene = "";
            SceneManager.ClearHandlers();
            Input.SetTouches();
            Application.networkDeviceOff = false;
            Screen.width = 1920;
            Screen.height = 1080;
            foreach (Action hook in ResetHooks.ToArray())
            {
                hook();
            }
        }

        public static void LoadSceneImmediately(string name)
        {
            pendingScene = null;
            foreach (GameObject go in objects.ToArray())
            {
                GameObject root = go.transform.root.gameObject;
                if (!root.dontDestroy && !root.prefab)
                {
                    DestroyNow(go);
                }
            }
            activeScene = name;
            Action builder;
            if (SceneBuilders.TryGetValue(name, out builder))
            {
                builder();
            }
            else
            {
                Debug.Log("Scene '" + name + "' has no builder");
            }
            SceneManager.RaiseSceneLoaded(SceneManager.GetActiveScene(), LoadSceneMode.Single);
            // What the new scene's Awakes destroyed is gone before its first frame.
            RunDestroys();
        }

        internal static void RequestSceneLoad(string name)
        {
            pendingScene = name;
        }

        public static void MakePrefab(GameObject go)
        {
            go.transform.DetachFromParent();
            go.prefab = true;
        }

        // Every live object that is not a prefab, active or not, in creation order.
        public static List<GameObject> AllGameObjects()
        {
            return new List<GameObject>(LiveGameObjects(false));
        }

        public static void Run(float seconds)
        {
            double end = now + seconds - 1e-6;
            while (now < end)
            {
                Step();
            }
        }

        /// <summary>
        /// Each step runs exactly one FixedUpdate and one Update, with deltaTime fixed at 0.02; in
        /// Unity frames and fixed steps are separate, so Update's deltaTime is the frame time and a
        /// frame may run zero or several FixedUpdates.
        /// </summary>
        public static void Step()
        {
            now += FixedDeltaTime;
            Time.time = (float)now;
            Time.deltaTime = FixedDeltaTime;

            foreach (MonoBehaviour b in Behaviours())
            {
                if (!b.started && Runs(b))
                {
                    b.started = true;
                    Send(b, GetMessages(b.GetType()).start);
                }
            }
            List<MonoBehaviour> frame = Behaviours();
            foreach (MonoBehaviour b in frame)
            {
                if (b.started && Runs(b))
                {
                    Send(b, GetMessages(b.GetType()).fixedUpdate);
                }
            }
            CheckTriggers();
            foreach (MonoBehaviour b in frame)
            {
                if (b.started && Runs(b))
                {
                    Send(b, GetMessages(b.GetType()).update);
                }
            }
            MoveAgents();
            RunInvokes();
            foreach (MonoBehaviour b in frame)
            {
                if (b.started && Runs(b))
                {
                    Send(b, GetMessages(b.GetType()).lateUpdate);
                }
            }
            RunDestroys();
            if (pendingScene != null)
            {
                LoadSceneImmediately(pendingScene);
            }
        }

        static bool Runs(MonoBehaviour b)
        {
            return !b.destroyed && b.enabled && !b.gameObject.destroyed && b.gameObject.activeInHierarchy;
        }

        // --- objects ---

        internal static void Register(GameObject go)
        {
            objects.Add(go);
        }

        internal static bool IsPrefab(GameObject go)
        {
            return go.transform.root.gameObject.prefab;
        }

        internal static IEnumerable<GameObject> LiveGameObjects(bool activeOnly)
        {
            for (int i = 0; i < objects.Count; i++)
            {
                GameObject go = objects[i];
                if (!go.destroyed && !IsPrefab(go) && (!activeOnly || go.activeInHierarchy))
                {
                    yield return go;
                }
            }
        }

        internal static IEnumerable<Object> FindLiveObjects(Type type)
        {
            foreach (GameObject go in LiveGameObjects(true))
            {
                if (type == typeof(GameObject))
                {
                    yield return go;
                    continue;
                }
                foreach (Component c in go.components.ToArray())
                {
                    if (type.IsInstanceOfType(c) && !c.destroyed)
                    {
                        yield return c;
                    }
                }
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in LiveGameObjects(true))
            {
                foreach (Component c in go.components)
                {
                    if (c is MonoBehaviour b && !b.destroyed && b.awoken)
                    {
                        list.Add(b);
                    }
                }
            }
            return list;
        }

        // --- lifecycle ---

        internal static int suppressAwake;

        internal static void ComponentAdded(Component c)
        {
            if (suppressAwake == 0 && c is MonoBehaviour b && c.gameObject.activeInHierarchy && !IsPrefab(c.gameObject))
            {
                b.awoken = true;
                Send(b, GetMessages(b.GetType()).awake);
            }
        }

        // Awake for every component of the tree that is now active and has not had it yet.
        internal static void AwakeTree(GameObject go)
        {
            if (suppressAwake > 0 || go.destroyed || !go.activeInHierarchy || IsPrefab(go))
            {
                return;
            }
            List<MonoBehaviour> pending = new List<MonoBehaviour>();
            CollectUnawoken(go.transform, pending);
            foreach (MonoBehaviour b in pending)
            {
                if (!b.awoken && !b.destroyed && b.gameObject.activeInHierarchy)
                {
                    b.awoken = true;
                    Send(b, GetMessages(b.GetType()).awake);
                }
            }
        }

        static void CollectUnawoken(Transform t, List<MonoBehaviour> pending)
        {
            if (!t.gameObject.activeSelf)
            {
                return;
            }
            foreach (Component c in t.gameObject.components)
            {
                if (c is MonoBehaviour b && !b.awoken)
                {
                    pending.Add(b);
                }
            }
            foreach (Transform child in t.children)
            {
                CollectUnawoken(child, pending);
            }
        }

        static Messages GetMessages(Type type)
        {
            Messages m;
            if (!messageCache.TryGetValue(type, out m))
            {
                m = new Messages();
                m.awake = FindMethod(type, "Awake", Type.EmptyTypes);
                m.start = FindMethod(type, "Start", Type.EmptyTypes);
                m.update = FindMethod(type, "Update", Type.EmptyTypes);
                m.fixedUpdate = FindMethod(type, "FixedUpdate", Type.EmptyTypes);
                m.lateUpdate = FindMethod(type, "LateUpdate", Type.EmptyTypes);
                m.triggerEnter = FindMethod(type, "OnTriggerEnter", new[] { typeof(Collider) });
                messageCache[type] = m;
            }
            return m;
        }

        // The named method of the type or of one of its bases, public or not.
        internal static MethodInfo FindMethod(Type type, string name, Type[] parameters)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo mi = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, parameters, null);
                if (mi != null)
                {
                    return mi;
                }
            }
            return null;
        }

        static void Send(MonoBehaviour b, MethodInfo method, params object[] args)
        {
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(b, args.Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException ?? e, b.GetType().Name + "." + method.Name);
            }
        }

        internal static void Report(Exception e, string where)
        {
            Exceptions.Add(e);
            Log.WriteLine("Exception in " + where + ": " + e);
        }

        // --- invokes ---

        internal static void AddInvoke(MonoBehaviour target, string method, float delay)
        {
            invokes.Add(new PendingInvoke { target = target, method = method, due = now + delay, order = invokeOrder++ });
        }

        internal static void CancelInvokes(MonoBehaviour target, string method)
        {
            invokes.RemoveAll(i => ReferenceEquals(i.target, target) && (method == null || i.method == method));
        }

        internal static bool IsInvoking(MonoBehaviour target, string method)
        {
            return invokes.Exists(i => ReferenceEquals(i.target, target) && i.method == method);
        }

        static void RunInvokes()
        {
            List<PendingInvoke> due = invokes.FindAll(i => i.due <= now + 1e-5);
            due.Sort((a, b) => a.due != b.due ? a.due.CompareTo(b.due) : a.order.CompareTo(b.order));
            foreach (PendingInvoke i in due)
            {
                if (!invokes.Remove(i))
                {
                    continue;
                }
                if (i.target.destroyed || i.target.gameObject.destroyed)
                {
                    continue;
                }
                MethodInfo mi = FindMethod(i.target.GetType(), i.method, Type.EmptyTypes);
                if (mi == null)
                {
                    Log.WriteLine("Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called.");
                    continue;
                }
                Send(i.target, mi);
            }
        }

        // --- destroy ---

        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (obj == null)
            {
                return;
            }
            destroys.Add(new KeyValuePair<Object, double>(obj, now + t));
        }

        static void RunDestroys()
        {
            List<KeyValuePair<Object, double>> due = destroys.FindAll(d => d.Value <= now + 1e-5);
            destroys.RemoveAll(d => d.Value <= now + 1e-5);
            foreach (KeyValuePair<Object, double> d in due)
            {
                if (d.Key.destroyed)
                {
                    continue;
                }
                if (d.Key is GameObject go)
                {
                    DestroyNow(go);
                }
                else if (d.Key is Component c && !(c is Transform))
                {
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                    if (c is MonoBehaviour b)
                    {
                        CancelInvokes(b, null);
                    }
                }
                else
                {
                    // A Transform ends up here and is only flagged destroyed while its GameObject
                    // stays; Unity refuses to destroy a Transform and logs an error instead.
                    d.Key.destroyed = true;
                }
            }
        }

        static void DestroyNow(GameObject go)
        {
            if (go.destroyed)
            {
                return;
            }
            go.transform.DetachFromParent();
            DestroyTree(go.transform);
        }

        static void DestroyTree(Transform t)
        {
            GameObject go = t.gameObject;
            go.destroyed = true;
            objects.Remove(go);
            foreach (Component c in go.components)
            {
                c.destroyed = true;
                if (c is MonoBehaviour b)
                {
                    CancelInvokes(b, null);
                }
            }
            foreach (Transform child in t.children.ToArray())
            {
                DestroyTree(child);
            }
        }

        // --- physics and navigation ---

        // A trigger is entered when a collider starts to overlap it and one of the two has a Rigidbody (on it or a parent).
        static void CheckTriggers()
        {
            List<Collider> colliders = new List<Collider>();
            foreach (GameObject go in LiveGameObjects(true))
            {
                foreach (Component c in go.components)
                {
                    if (c is Collider col && col.enabled && !col.destroyed)
                    {
                        colliders.Add(col);
                    }
                }
            }
            HashSet<long> next = new HashSet<long>();
            foreach (Collider trigger in colliders)
            {
                if (!trigger.isTrigger)
                {
                    continue;
                }
                foreach (Collider other in colliders)
                {
                    if (ReferenceEquals(other, trigger) || ReferenceEquals(other.gameObject, trigger.gameObject))
                    {
                        continue;
                    }
                    if (other.isTrigger && other.instanceId < trigger.instanceId)
                    {
                        continue;
                    }
                    if ((trigger.GetComponentInParent<Rigidbody>() == null && other.GetComponentInParent<Rigidbody>() == null) || !Collider.Touch(trigger, other))
                    {
                        continue;
                    }
                    long key = ((long)trigger.instanceId << 32) | (uint)other.instanceId;
                    next.Add(key);
                    if (!overlapping.Contains(key))
                    {
                        SendTrigger(trigger, other);
                        SendTrigger(other, trigger);
                    }
                }
            }
            overlapping = next;
        }

        static void SendTrigger(Collider receiver, Collider other)
        {
            if (receiver.destroyed || receiver.gameObject.destroyed || !receiver.gameObject.activeInHierarchy)
            {
                return;
            }
            // Only enabled scripts on the collider's own GameObject are called; Unity also sends
            // OnTriggerEnter to disabled scripts and to those on the attached Rigidbody's
            // GameObject.
            foreach (Component c in receiver.gameObject.components.ToArray())
            {
                if (c is MonoBehaviour b && b.enabled && !b.destroyed)
                {
                    Send(b, GetMessages(b.GetType()).triggerEnter, other);
                }
            }
        }

        static void MoveAgents()
        {
            foreach (GameObject go in LiveGameObjects(true))
            {
                foreach (Component c in go.components)
                {
                    if (c is AI.NavMeshAgent agent && agent.enabled && !agent.destroyed)
                    {
                        agent.Move(FixedDeltaTime);
                    }
                }
            }
        }
    }
}
