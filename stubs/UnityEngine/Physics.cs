// Stand-in for the Unity engine, not Unity itself: a plain box physics with gravity, contacts and
// their messages, with only the members that the scripts in src/ and the example call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Impulse }

    public class Rigidbody : Component
    {
        public float mass = 1;
        public Vector3 velocity;

        /// <summary>An impulse: the whole force at once, as force / mass added to the velocity.</summary>
        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity += new Vector3(force.x / mass, force.y / mass, force.z / mass);
        }
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal float Min(int axis) => transform.position[axis] - size[axis] / 2;
        internal float Max(int axis) => transform.position[axis] + size[axis] / 2;
    }

    public class Collision
    {
        /// <summary>The other object of the contact.</summary>
        public GameObject gameObject { get; internal set; }
    }

    static class Physics
    {
        const float gravity = -9.81f;
        internal static HashSet<(BoxCollider, BoxCollider)> contacts = new HashSet<(BoxCollider, BoxCollider)>();

        /// <summary>
        /// Moves each Rigidbody by gravity and its velocity, then checks it against every other
        /// collider: overlapping boxes are in contact, and a solid pair is pushed apart. Contacts
        /// that begin or end send their Enter or Exit messages to both objects.
        /// </summary>
        internal static void Step(float seconds)
        {
            var active = GameObject.all.Where(g => g.activeSelf).ToList();
            var colliders = active.Select(g => g.GetComponent<BoxCollider>()).Where(c => c != null).ToList();
            var now = new HashSet<(BoxCollider, BoxCollider)>();
            foreach (var body in active.Select(g => g.GetComponent<Rigidbody>()).Where(r => r != null))
            {
                body.velocity.y += gravity * seconds;
                for (int axis = 0; axis < 3; axis++)
                    body.transform.position[axis] += body.velocity[axis] * seconds;
                var box = body.GetComponent<BoxCollider>();
                if (box == null)
                    continue;
                foreach (var other in colliders)
                {
                    if (other == box || now.Contains((other, box)) || !Overlap(box, other, out int axis, out float depth))
                        continue;
                    now.Add((box, other));
                    if (!box.isTrigger && !other.isTrigger)
                    {
                        body.transform.position[axis] += body.transform.position[axis] >= other.transform.position[axis] ? depth : -depth;
                        body.velocity[axis] = 0;
                    }
                }
            }
            foreach (var pair in now.Except(contacts).ToList())
                Send(pair, "Enter");
            foreach (var pair in contacts.Except(now).ToList())
                Send(pair, "Exit");
            contacts = now;
        }

        /// <summary>Whether the boxes overlap, and along which axis the least and by how much.</summary>
        static bool Overlap(BoxCollider a, BoxCollider b, out int axis, out float depth)
        {
            axis = 0;
            depth = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                float overlap = Math.Min(a.Max(i), b.Max(i)) - Math.Max(a.Min(i), b.Min(i));
                if (overlap <= 0)
                    return false;
                if (overlap < depth)
                {
                    axis = i;
                    depth = overlap;
                }
            }
            return true;
        }

        static void Send((BoxCollider a, BoxCollider b) pair, string phase)
        {
            bool trigger = pair.a.isTrigger || pair.b.isTrigger;
            Tell(pair.a, pair.b, trigger, phase);
            Tell(pair.b, pair.a, trigger, phase);
        }

        static void Tell(BoxCollider to, BoxCollider other, bool trigger, string phase)
        {
            object argument = trigger ? other : new Collision { gameObject = other.gameObject };
            foreach (var script in to.gameObject.components.OfType<MonoBehaviour>().ToList())
                script.Send((trigger ? "OnTrigger" : "OnCollision") + phase, argument);
        }
    }
}
