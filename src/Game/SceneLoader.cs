/*
 * Runs asynchronous scene loads through one persistent loader so that only one operation runs at a
 * time. A single-mode load overrides the rest: it drops queued additive loads and waits for the
 * running operation. While it is pending, further single loads are refused. Additive loads start
 * at once when the loader is idle and otherwise queue; each finished operation starts one queued
 * entry, unless a single-mode load is pending.
 */
namespace Game {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.SceneManagement;

    public class SceneLoader : MonoBehaviour {
        bool isOverridingScene;
        AsyncOperation currentLoadOperation;
        Queue<SceneLoad> queuedAdditiveSceneLoads;

        static SceneLoader instance;
        public static SceneLoader Instance() {
            if (instance == null) {
                instance = new GameObject("SceneLoader").AddComponent<SceneLoader>();
                instance.Init();
                // Keeps the loader alive across scene changes, since a Single-mode load would
                // otherwise destroy it while its coroutines wait.
                DontDestroyOnLoad(instance);
            }

            return instance;
        }
        void Init() {
            this.queuedAdditiveSceneLoads = new Queue<SceneLoad>();
            this.isOverridingScene = false;
            this.currentLoadOperation = null;
        }

        void OnDisable() {
            // Once coroutines stop, pending onDone callbacks are never invoked.
            this.StopAllCoroutines();
        }
        public bool LoadAsync(string sceneName, Action<bool> onDone) {
            if (this.isOverridingScene) {
                if (onDone != null) {
                    onDone.Invoke(false);
                }
                return false;
            }
            else {
                this.isOverridingScene = true;
                // Additive loads queued before this call are discarded. Ones requested afterwards
                // stay queued and run after the new scene loads.
                this.queuedAdditiveSceneLoads.Clear();
                if (this.currentLoadOperation == null) {
                    this.LoadAsyncInternal(sceneName, onDone);
                }
                else {
                    // The new load starts only after the running operation finishes, and
                    // currentLoadOperation is cleared first.
                    StartCoroutine(this.WaitAsyncOperationRoutine(
                        operation: this.currentLoadOperation,
                        onDone: delegate () {
                            this.currentLoadOperation = null;
                            this.LoadAsyncInternal(sceneName, onDone);
                        }
                    ));
                }
                return true;
            }
        }
        void LoadAsyncInternal(string sceneName, Action<bool> onDone) {
            Debug.Log("SceneLoader.LoadAsyncInternal("+sceneName+")");
            this.currentLoadOperation = SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Single);
            this.StartCoroutine(this.WaitAsyncOperationRoutine(
                operation: this.currentLoadOperation,
                onDone: delegate () {
                    // The flag is cleared before HandleLoadOperationEnd so that ProcessQueue may
                    // start the next queued load.
                    this.isOverridingScene = false;
                    this.HandleLoadOperationEnd();
                    if (onDone != null) {
                        onDone.Invoke(true);
                    }
                }
            ));
        }
        public bool LoadAsyncAdditive(string sceneName, Action<bool> onDone = null) {
            // Example: while A loads, requests for B and then C queue and run in that order.
            // Always returns true.
            if (this.currentLoadOperation == null) {
                this.LoadAsyncAdditiveInternal(sceneName, onDone);
            }
            else {
                this.queuedAdditiveSceneLoads.Enqueue(new SceneLoad {
                    sceneName = sceneName,
                    onDone = onDone
                });
            }
            return true;
        }
        void HandleLoadOperationEnd() {
            this.currentLoadOperation = null;
            this.ProcessQueue();
        }
        void ProcessQueue() {
            // This check stops a finishing operation from starting a queued load while a
            // single-mode load waits to begin.
            if (!this.isOverridingScene
                && this.currentLoadOperation == null
                && this.queuedAdditiveSceneLoads.Count > 0
            ) {
                SceneLoad sceneLoad = this.queuedAdditiveSceneLoads.Dequeue();
                this.LoadAsyncAdditiveInternal(sceneLoad.sceneName, sceneLoad.onDone);
            }
        }
        void LoadAsyncAdditiveInternal(string sceneName, Action<bool> onDone) {
            this.currentLoadOperation = SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Additive);
            Debug.Log("SceneLoader.LoadAsyncAdditiveInternal("+sceneName+")");
            this.StartCoroutine(this.WaitAsyncOperationRoutine(
                operation: this.currentLoadOperation,
                onDone: delegate () {
                    this.HandleLoadOperationEnd();
                    if (onDone != null) {
                        onDone.Invoke(true);
                    }
                }
            ));
        }
        /// <summary>
        /// Polls isDone once per frame. With a null operation, the callback runs right away, inside
        /// StartCoroutine.
        /// </summary>
        IEnumerator WaitAsyncOperationRoutine(AsyncOperation operation, Action onDone) {
            if (operation != null) {
                while (!operation.isDone) {
                    yield return null;
                }
            }

            if (onDone != null) {
                onDone.Invoke();
            }
        }
        public static bool IsSceneLoaded(string sceneName) {
            return SceneManager.GetSceneByName(sceneName).isLoaded;
        }
        class SceneLoad {
            public string sceneName;
            public Action<bool> onDone;
        }
    }

    
}
