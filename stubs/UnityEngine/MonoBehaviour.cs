// Stand-in for Unity's MonoBehaviour with Invoke and coroutines, and WaitForSeconds. Both count
// scaled time (Time.deltaTime); the engine stand-in runs them in its frames.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) =>
            Engine.StartRoutine(this, After(methodName, time), true);

        IEnumerator After(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Engine.Call(this, methodName);
        }

        public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine, false);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
