using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Manager with UserSettings, kept across scenes. The connection messages it writes (also in
    /// MainGame, when the opponent is lost) sit under it, so they live as long as it does.
    /// </summary>
    public static class ManagerParts
    {
        public static GameObject Build()
        {
            GameObject root = SceneKit.Root("Manager");
            Object.DontDestroyOnLoad(root);
            Transform messages = SceneKit.Obj("ConnectionCanvas", root.transform).transform;
            Manager manager = root.AddComponent<Manager>();
            manager.internetRequiredText = SceneKit.Label("InternetRequiredText", messages);
            manager.retryingConnectionText = SceneKit.Label("RetryingConnectionText", messages);
            manager.retryConnectButton = SceneKit.Button("RetryConnectButton", messages);
            manager.retryConnectButton.gameObject.SetActive(false);
            root.AddComponent<UserSettings>();
            return root;
        }
    }
}
