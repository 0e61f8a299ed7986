/*
 * Switches between named themes, each pairing render settings with objects that should be active
 * only under that theme. Init indexes themes by id, and GetTheme builds the index if called before
 * Awake. ApplyTheme applies the settings and swaps which objects are active, while the other Apply
 * methods change render settings only.
 */
namespace Game {
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class ThemeSelector : MonoBehaviour {
        [Serializable]
        public class Theme {
            public string id;
            public RenderSettingsData renderSettings;
            public GameObject[] enabledObjects;
        }
        public List<Theme> themes;

        Dictionary<string, Theme> idToTheme;

        void Init() {
            this.idToTheme = new Dictionary<string, Theme>();
            for (int i = 0; i < themes.Count; i++) {
                string id = themes[i].id;
                // On a duplicate id the first theme in the list is kept and later ones are only
                // reported.
                if (idToTheme.ContainsKey(id)) {
                    UnityEngine.Debug.LogError("DUPLICATE ID '" + id + "' for themes!");
                }
                else {
                    this.idToTheme.Add(id, themes[i]);
                }
            }
        }
        void Awake() {
            this.Init();
        }
        public Theme GetTheme(string id) {
            if (this.idToTheme == null) {
                this.Init();
            }

            Theme theme;
            // Unknown ids return null.
            return this.idToTheme.TryGetValue(id, out theme) ? theme : null;
        }
        public void ApplyTheme(string id) {
            Theme theme = this.GetTheme(id);
            if (theme != null) {
                theme.renderSettings.Use();

                // Disable unused theme objects
                HashSet<GameObject> disableObjects = new HashSet<GameObject>();
                // Collects the objects of every other theme. Entries sharing the applied id are
                // also skipped.
                for (int i = 0; i < themes.Count; i++) {
                    if (themes[i] != null && themes[i].id != id) {
                        GameObject[] other_enabledObjects = themes[i].enabledObjects;
                        if (other_enabledObjects != null) {
                            for (int j = 0; j < other_enabledObjects.Length; j++) {
                                if (other_enabledObjects[j] != null) {
                                    disableObjects.Add(other_enabledObjects[j]);
                                }
                            }
                        }
                    }
                }
                
                // Enable theme objects
                if (theme.enabledObjects != null) {
                    for (int i = 0; i < theme.enabledObjects.Length; i++) {
                        GameObject gameObject = theme.enabledObjects[i];
                        if (gameObject != null) {
                            gameObject.SetActiveChecked(true);
                            // Removing the applied theme's objects keeps objects shared between
                            // themes active. Example: day {Sun, Ground} and night {Moon, Ground}.
                            // Applying day collects {Moon, Ground}, enables Sun and Ground and
                            // removes Ground, so only Moon is deactivated.
                            disableObjects.Remove(gameObject);
                        }
                    }
                }
                
                // Disable disabled theme objects
                foreach (GameObject disableObject in disableObjects) {
                    disableObject.SetActiveChecked(false);
                }
            }
            else {
                UnityEngine.Debug.LogError("NO THEME '"+id+"' FOUND!");
            }
        }
        public void ApplyThemeRenderSettings(string id) {
            Theme theme = this.GetTheme(id);
            if (theme != null) {
                theme.renderSettings.Use();
            }
        }
        public void ApplyLerpedThemeRenderSettings(string sourceId, string targetId, float t, float discreteCutOff=0f) {
            Theme sourceTheme = this.GetTheme(sourceId);
            Theme targetTheme = this.GetTheme(targetId);

            if (sourceTheme != null && targetTheme != null) {
                // When both ids resolve, t is clamped to 0..1 and the settings are blended. If
                // only one id resolves, its settings are used unblended, and if neither resolves
                // nothing changes.
                t = Mathf.Clamp01(t);
                RenderSettingsData.Lerp(
                    sourceTheme.renderSettings,
                    targetTheme.renderSettings,
                    t: t,
                    discreteCutOff: discreteCutOff
                ).Use();
            }
            else if (targetTheme != null) {
                targetTheme.renderSettings.Use();
            }
            else if (sourceTheme != null) {
                sourceTheme.renderSettings.Use();
            }
        }
        /// <summary>
        /// Ignores which theme is current and sets every object of every theme.
        /// </summary>
        public void SetAllThemeObjectsActive(bool isActive) {
            for (int i = 0; i < themes.Count; i++) {
                if (themes[i] != null) {
                    GameObject[] theme_enabledObjects = themes[i].enabledObjects;
                    if (theme_enabledObjects != null) {
                        for (int j = 0; j < theme_enabledObjects.Length; j++) {
                            if (theme_enabledObjects[j] != null) {
                                theme_enabledObjects[j].SetActiveChecked(isActive);
                            }
                        }
                    }
                }
            }
        }
    }
}
