// Stand-in for the Unity engine: the host's side of it. The program that plays the game (the
// example, the tests) runs frames, reports contacts, and clears the engine between runs.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Each frame advances Time.time by this, which is also Time.deltaTime.</summary>
        public const float Step = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> toStart = new List<MonoBehaviour>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static int frameCount;

        public static void Frame()
        {
            frameCount++;
            Time.deltaTime = Step;
            Time.time += Step;

            List<MonoBehaviour> starting = toStart.Where(s => s != null && s.gameObject.activeSelf).ToList();
            toStart.RemoveAll(starting.Contains);
            foreach (MonoBehaviour script in starting) script.Call("Awake");
            foreach (MonoBehaviour script in starting.Where(s => s != null && s.enabled))
            {
                script.started = true;
                script.Call("Start");
            }

            Message("FixedUpdate");
            foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
            {
                if (body.constraints != RigidbodyConstraints2D.FreezePosition)
                    body.transform.position += (Vector3)(body.velocity * Time.deltaTime);
            }
            Message("Update");

            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (coroutine.owner == null) coroutines.Remove(coroutine);
                else if (!coroutine.waiting() && !coroutine.Step()) coroutines.Remove(coroutine);
            }

            Message("OnRenderImage", new RenderTexture(Screen.width, Screen.height), new RenderTexture(Screen.width, Screen.height));

            foreach (Object obj in toDestroy.ToList()) DestroyNow(obj);
            toDestroy.Clear();
            SceneManager.EndOfFrame();
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++) Frame();
        }

        /// <summary>
        /// Reports that two objects touch: OnTriggerEnter2D when either collider is a trigger,
        /// else OnCollisionEnter2D, to the scripts of both, each with the other.
        /// </summary>
        public static void Touch(GameObject a, GameObject b)
        {
            Collider2D colliderA = a.GetComponent<Collider2D>();
            Collider2D colliderB = b.GetComponent<Collider2D>();
            if (colliderA == null || colliderB == null) return;
            if (colliderA.isTrigger || colliderB.isTrigger)
            {
                a.SendMessage("OnTriggerEnter2D", colliderB);
                b.SendMessage("OnTriggerEnter2D", colliderA);
            }
            else
            {
                a.SendMessage("OnCollisionEnter2D", new Collision2D(b));
                b.SendMessage("OnCollisionEnter2D", new Collision2D(a));
            }
        }

        /// <summary>Destroys every object, kept ones too, and clears time, prefs and sounds.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToList()) DestroyNow(go);
            toStart.Clear();
            toDestroy.Clear();
            coroutines.Clear();
            Time.time = 0;
            PlayerPrefs.DeleteAll();
            AudioSource.heard.Clear();
            SceneManager.Clear();
        }

        internal static void Message(string methodName, params object[] args)
        {
            foreach (GameObject go in objects.ToList())
            {
                foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToList())
                {
                    if (script.isActiveAndEnabled && script.started) script.Call(methodName, args);
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            obj.destroyed = true;
            GameObject go = obj as GameObject;
            if (!ReferenceEquals(go, null))
            {
                foreach (Component component in go.components) component.destroyed = true;
                objects.Remove(go);
            }
            else if (obj is Component)
            {
                ((Component)obj).gameObject.components.Remove((Component)obj);
            }
        }
    }
}
