// Stand-in for Unity's UI (Text, Image, Button, Slider), scene loading and event system, and the
// UnityEngine.Rendering namespace that the scripts name in `using` lines.
using System.Collections;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = string.Empty;
        public Color color { get; set; }
    }

    public class Image : Behaviour
    {
        /// <summary>The alpha the image shows, which CrossFadeAlpha moves.</summary>
        public float alpha { get; private set; } = 1;

        // Reaches the alpha after the duration, in scaled time unless ignoreTimeScale.
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) =>
            Engine.StartRoutine(this, Fade(alpha, duration, ignoreTimeScale), true);

        IEnumerator Fade(float to, float duration, bool ignoreTimeScale)
        {
            float from = alpha, elapsed = 0;
            while (alpha != to)
            {
                yield return null;
                elapsed += ignoreTimeScale ? Engine.unscaledDeltaTime : Time.deltaTime;
                alpha = elapsed >= duration - 1e-4f ? to : from + (to - from) * elapsed / duration;
            }
        }
    }

    /// <summary>A host click on a disabled Button does nothing.</summary>
    public class Button : Behaviour
    {
    }

    public class Slider : Behaviour
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current { get; } = new EventSystem();

        /// <summary>Set by the host to the button clicked.</summary>
        public GameObject currentSelectedGameObject { get; set; }
    }
}

namespace UnityEngine.Rendering
{
    // Only named by `using` lines; this keeps the namespace in being.
    internal static class Namespace
    {
    }
}
