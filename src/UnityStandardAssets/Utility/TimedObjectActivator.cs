/*
 * In Awake, goes through the inspector-filled entries once and schedules each one after its delay.
 * Activate and Deactivate run as coroutines that toggle the target. Destroy uses the delay
 * parameter of Destroy. ReloadLevel loads the first loaded scene again by name. The coroutines
 * belong to this component, so disabling or destroying its object drops the actions still waiting.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

namespace UnityStandardAssets.Utility {
    public class TimedObjectActivator : MonoBehaviour {
        public enum Action {
            Activate,
            Deactivate,
            Destroy,
            ReloadLevel,
            Call
        }

        [System.Serializable]
        public class Entry {
            public GameObject target;
            public Action action;
            /// <summary>
            /// Seconds of scaled time; WaitForSeconds and a delayed Destroy both stretch when
            /// Time.timeScale is lowered.
            /// </summary>
            public float delay;
        }

        [System.Serializable]
        public class Entries {
            public Entry[] entries;
        }

        public Entries entries = new Entries();

        void Awake() {
            // entries.entries must be non-null by Awake, because it is iterated without a check.
            foreach (Entry entry in entries.entries) {
                switch (entry.action) {
                    case Action.Activate:
                        StartCoroutine(Activate(entry));
                        break;
                    case Action.Deactivate:
                        StartCoroutine(Deactivate(entry));
                        break;
                  
                    case Action.Destroy:
                        Destroy(entry.target, entry.delay);
                        break;
                    case Action.ReloadLevel:
                        StartCoroutine(ReloadLevel(entry));
                        break;
                }
            }
        }

        IEnumerator Activate(Entry entry) {
            yield return new WaitForSeconds(entry.delay);
            entry.target.SetActive(true);
        }

        IEnumerator Deactivate(Entry entry) {
            yield return new WaitForSeconds(entry.delay);
            entry.target.SetActive(false);
        }
       
        IEnumerator ReloadLevel(Entry entry) {
            yield return new WaitForSeconds(entry.delay);
            // GetSceneAt(0) is the first loaded scene, not necessarily the active one, and
            // LoadScene by name in single mode replaces all loaded scenes.
            SceneManager.LoadScene(SceneManager.GetSceneAt(0).name);
        }
    }
}
