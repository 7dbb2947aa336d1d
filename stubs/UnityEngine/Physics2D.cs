// Stand-in for the Unity engine: Physics2D contacts without physics. The host says which objects touch;
// enter messages go to both while the pair is new, and an object's destruction sends the exit message to the other.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Physics2D
    {
        static List<(Collider2D a, Collider2D b)> pairs = new List<(Collider2D, Collider2D)>();

        /// <summary>
        /// Pairs end only when one object is destroyed or a scene loads, and no Stay message is
        /// ever sent, unlike Unity, which sends Stay and Exit from its simulation.
        /// </summary>
        public static bool Contact(GameObject a, GameObject b)
        {
            Collider2D first = a.GetComponent<Collider2D>();
            Collider2D second = b.GetComponent<Collider2D>();
            if (first == null || second == null || pairs.Contains((first, second)) || pairs.Contains((second, first)))
            {
                return false;
            }
            pairs.Add((first, second));
            Send(first, second, "Enter2D");
            Send(second, first, "Enter2D");
            return true;
        }

        static void Send(Collider2D receiver, Collider2D other, string when)
        {
            if (receiver.isTrigger || other.isTrigger)
            {
                receiver.gameObject.SendMessage("OnTrigger" + when, other);
            }
            else
            {
                receiver.gameObject.SendMessage("OnCollision" + when, new Collision2D { gameObject = other.gameObject });
            }
        }

        internal static void Release(GameObject gone)
        {
            foreach ((Collider2D a, Collider2D b) in pairs.Where(pair => ReferenceEquals(pair.a.gameObject, gone) || ReferenceEquals(pair.b.gameObject, gone)).ToList())
            {
                pairs.Remove((a, b));
                if (ReferenceEquals(a.gameObject, gone))
                {
                    Send(b, a, "Exit2D");
                }
                else
                {
                    Send(a, b, "Exit2D");
                }
            }
        }

        internal static void Clear()
        {
            pairs.Clear();
        }
    }
}
