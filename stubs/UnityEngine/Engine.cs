// Stand-in for the Unity engine: the host's side of it, what Unity's player loop and physics do.
// There is no physics: whoever plays the host moves bodies, sets velocities and says which
// trigger a body enters.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs frames of 0.02 s and sends the physics messages between objects.
    /// </summary>
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour Owner;
            public IEnumerator Steps;
            public double Due;
        }

        const double FrameTime = 0.02;
        const double Margin = 1e-6;
        internal static List<GameObject> Objects = new List<GameObject>();
        internal static List<Routine> Routines = new List<Routine>();
        static double time;
        static double steps;

        /// <summary>
        /// Each frame: Start once for each new script, then FixedUpdate for each fixed step due in
        /// scaled time, then Update, then the coroutines whose wait has run out in scaled time.
        /// </summary>
        public static void Frame(int frames = 1)
        {
            for (int n = 0; n < frames; n++)
            {
                Input.down = Input.pressed;
                Input.pressed = new HashSet<KeyCode>();
                foreach (MonoBehaviour script in Scripts().Where(script => !script.started))
                {
                    script.started = true;
                    Send(script, "Start", null);
                }
                time += FrameTime * Time.timeScale;
                for (steps += Time.timeScale; steps >= 1 - Margin; steps--)
                {
                    Broadcast("FixedUpdate");
                }
                Broadcast("Update");
                foreach (Routine routine in Routines.ToArray())
                {
                    if (routine.Due <= time + Margin && routine.Owner.gameObject.activeSelf && routine.Owner.enabled)
                    {
                        Resume(routine);
                    }
                }
                Input.down.Clear();
            }
        }

        public static void Enter(GameObject body, GameObject trigger)
        {
            Touch(body, trigger, "OnTriggerEnter");
        }

        public static void Stay(GameObject body, GameObject trigger)
        {
            Touch(body, trigger, "OnTriggerStay");
        }

        public static void Exit(GameObject body, GameObject trigger)
        {
            Touch(body, trigger, "OnTriggerExit");
        }

        public static void Collide(GameObject a, GameObject b)
        {
            Touch(a, b, "OnCollisionEnter");
        }

        internal static void Resume(Routine routine)
        {
            Routines.Remove(routine);
            if (routine.Steps.MoveNext())
            {
                routine.Due = time + ((routine.Steps.Current as WaitForSeconds)?.seconds ?? 0);
                Routines.Add(routine);
            }
        }

        /// <summary>
        /// The scripts of active objects that are enabled, checked as each one is reached.
        /// </summary>
        static IEnumerable<MonoBehaviour> Scripts()
        {
            foreach (GameObject o in Objects.ToArray())
            {
                foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().ToArray())
                {
                    if (o.activeSelf && script.enabled)
                    {
                        yield return script;
                    }
                }
            }
        }

        static void Broadcast(string message)
        {
            foreach (MonoBehaviour script in Scripts())
            {
                Send(script, message, null);
            }
        }

        /// <summary>
        /// Both objects must be active with an enabled collider; each one's scripts get the other's
        /// collider, or a Collision for it.
        /// </summary>
        static void Touch(GameObject a, GameObject b, string message)
        {
            Collider ca = a.GetComponent<Collider>();
            Collider cb = b.GetComponent<Collider>();
            if (!a.activeSelf || !b.activeSelf || ca == null || cb == null || !ca.enabled || !cb.enabled)
            {
                return;
            }
            bool collision = message == "OnCollisionEnter";
            foreach (MonoBehaviour script in a.components.OfType<MonoBehaviour>().ToArray())
            {
                Send(script, message, collision ? new Collision { gameObject = b } : cb);
            }
            foreach (MonoBehaviour script in b.components.OfType<MonoBehaviour>().ToArray())
            {
                Send(script, message, collision ? new Collision { gameObject = a } : ca);
            }
        }

        /// <summary>
        /// Calls the script's method of that name, private or not, with its one parameter or none.
        /// </summary>
        static void Send(MonoBehaviour script, string message, object argument)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                object[] arguments = method.GetParameters().Length == 0 ? null : new[] { argument };
                method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null);
            }
        }
    }
}
