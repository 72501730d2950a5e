// Stand-in for Unity's UI, event, event-system and scene-management modules, which can't be had
// here: only the members that src/*.cs calls, and what the stand-in player needs to run it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        internal List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) => calls.Add(call);
        public void RemoveAllListeners() => calls.Clear();
        public void Invoke() => calls.ToList().ForEach(call => call());
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour
    {
        public Color color { get; set; } = new Color(1f, 1f, 1f);
        public Sprite sprite { get; set; }
    }

    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
        public UnityEvent onClick { get; private set; } = new UnityEvent();

        // A copy keeps its own copy of the listeners.
        internal override Component Clone()
        {
            Button b = (Button)base.Clone();
            b.onClick = new UnityEvent { calls = onClick.calls.ToList() };
            return b;
        }
    }

    public class Slider : Behaviour
    {
        float current;
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1f;
        public bool wholeNumbers { get; set; }

        public float value
        {
            get => current;
            set => current = Math.Clamp(wholeNumbers ? MathF.Round(value) : value, minValue, maxValue);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current { get; internal set; } = new EventSystem();
        public GameObject currentSelectedGameObject { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        // Builds a scene's objects by its name; the player sets it, as scene files are not written.
        public static Action<string> build;

        // Single first removes every object not marked DontDestroyOnLoad.
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                Engine.objects.Where(o => o.transform.parent == null && !o.keep).ToList().ForEach(Engine.Remove);
            }
            build(sceneName);
        }
    }
}
