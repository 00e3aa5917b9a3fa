// Stand-in for the Unity engine, not Unity itself: the host's part that the Unity player does,
// a frame step and a fresh start, called by the example.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Drops all objects and contacts and sets time scale and keys back.</summary>
        public static void Reset()
        {
            GameObject.all.Clear();
            Physics.contacts.Clear();
            Input.down.Clear();
            Time.timeScale = 1;
        }

        /// <summary>
        /// One frame of that many seconds with these keys down: Start on each running script not yet
        /// started, the physics, then Update on each running script.
        /// </summary>
        public static void Step(float seconds, params KeyCode[] keys)
        {
            Input.down = new HashSet<KeyCode>(keys);
            Time.deltaTime = seconds * Time.timeScale;
            var scripts = GameObject.all.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var script in scripts.Where(s => s.Running && !s.started))
            {
                script.started = true;
                script.Send("Start");
            }
            if (Time.deltaTime > 0)
                Physics.Step(Time.deltaTime);
            foreach (var script in scripts)
                if (script.Running && script.started)
                    script.Send("Update");
            Input.down.Clear();
        }
    }
}
