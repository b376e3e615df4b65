// A stand-in for the Unity engine, not the engine: button events, Button, TextMeshPro's text and the scene manager.
using System.Collections.Generic;

namespace UnityEngine.Events {
    public delegate void UnityAction();

    public class UnityEvent {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke() {
            foreach (var call in listeners.ToArray()) call();
        }
    }
}

namespace UnityEngine.UI {
    /// <summary>
    /// A plain Component here, unlike Unity, where Button is a MonoBehaviour.
    /// </summary>
    public class Button : Component {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }
}

namespace TMPro {
    public class TextMeshProUGUI : UnityEngine.Component {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement {
    public static class SceneManager {
        // The scene of that build index replaces the loaded one at the start of the next frame.
        public static void LoadScene(int sceneBuildIndex) => Player.sceneToLoad = sceneBuildIndex;
    }
}
