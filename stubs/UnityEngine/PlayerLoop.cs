// Stand-in for the Unity engine: the frame loop that the host (player/) drives.
using System.Linq;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        /// <summary>
        /// Each frame sends only Start and Update, with no FixedUpdate or LateUpdate as Unity has.
        /// </summary>
        public static void RunFrame(float seconds)
        {
            Time.Advance(seconds);
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>().Where(b => b.enabled && !b.started))
            {
                behaviour.started = true;
                behaviour.Message("Start");
            }
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>().Where(b => b.enabled && b.started))
            {
                behaviour.Message("Update");
            }
            foreach (Coroutine coroutine in Coroutine.running.ToList())
            {
                if (!coroutine.owner || !coroutine.owner.gameObject.activeInHierarchy)
                {
                    coroutine.done = true;
                }
                else if (!coroutine.done && coroutine.Due)
                {
                    coroutine.Step();
                }
            }
            Coroutine.running.RemoveAll(coroutine => coroutine.done);
            while (Object.pendingDestroy.Count > 0)
            {
                GameObject gone = Object.pendingDestroy[0];
                Object.pendingDestroy.RemoveAt(0);
                Object.DestroyNow(gone);
            }
            SceneManagement.SceneManager.LoadPending();
        }
    }
}
