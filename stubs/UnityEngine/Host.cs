// Stand-in for the Unity engine: the engine's side of the game loop, which the host program drives.
// It runs frames, dispatches contacts and clicks, keeps prefabs out of the scene and carries out
// scene loads by asking the host to build the new scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float resumeAt;
        }

        internal static readonly List<GameObject> live = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static string pending;

        /// <summary>
        /// Called with the scene's name after a load has cleared the old scene.
        /// </summary>
        public static Action<string> buildScene;

        public static IReadOnlyList<GameObject> objects => live;

        /// <summary>
        /// An object kept out of the scene: never updated, listed or touched, only copied.
        /// </summary>
        public static GameObject Prefab(string name, params Type[] components) => new GameObject(name, true, components);

        public static void Frame(float dt)
        {
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            var components = live.SelectMany(go => go.components).ToList();
            var due = routines.ToList();
            foreach (var component in components.Where(c => !c.started && c.alive))
            {
                component.started = true;
                component.Send("Start");
            }
            foreach (var component in components.Where(c => c.started && c.alive))
            {
                component.Send("Update");
            }
            due.ForEach(Step);
            FinishLoad();
        }

        /// <summary>
        /// Two live objects touch: a trigger on either side makes it a trigger contact.
        /// </summary>
        public static void Touch(GameObject a, GameObject b)
        {
            var colliderA = a.GetComponent<Collider2D>();
            var colliderB = b.GetComponent<Collider2D>();
            bool trigger = (colliderA != null && colliderA.isTrigger) || (colliderB != null && colliderB.isTrigger);
            Tell(a, b, colliderB, trigger);
            Tell(b, a, colliderA, trigger);
            FinishLoad();
        }

        public static void Click(GameObject button)
        {
            button.GetComponent<Button>().onClick.Invoke();
            FinishLoad();
        }

        /// <summary>
        /// Carries out a pending scene load: every object not kept is destroyed.
        /// </summary>
        public static void FinishLoad()
        {
            if (pending == null)
            {
                return;
            }
            string scene = pending;
            pending = null;
            live.Where(go => !go.kept).ToList().ForEach(Object.Destroy);
            SceneManager.active = new Scene { name = scene };
            buildScene?.Invoke(scene);
        }

        /// <summary>
        /// Clears everything, kept objects too, for a fresh start.
        /// </summary>
        public static void Reset()
        {
            live.ToList().ForEach(Object.Destroy);
            routines.Clear();
            pending = null;
            Time.time = 0f;
            Time.timeScale = 1f;
            Input.mousePosition = Vector3.zero;
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            if (!routine.owner.alive)
            {
                routines.Remove(routine);
            }
            else if (Time.time >= routine.resumeAt)
            {
                if (routine.body.MoveNext())
                {
                    routine.resumeAt = Time.time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0f);
                }
                else
                {
                    routines.Remove(routine);
                }
            }
        }

        static void Tell(GameObject target, GameObject other, Collider2D otherCollider, bool trigger)
        {
            foreach (var component in target.components.ToList())
            {
                if (trigger)
                {
                    component.Send("OnTriggerEnter2D", otherCollider);
                }
                else
                {
                    component.Send("OnCollisionEnter2D", new Collision2D(other));
                }
            }
        }
    }
}
