/*
 * Chooses the map theme from a playlist using the portal reset count and applies it through
 * ThemeSelector, optionally blending render settings toward a reset theme. RefreshTheme applies a
 * full theme only when the id changes; otherwise it refreshes render settings. Update polls the
 * reset override and phase, and refreshes when either differs from the values cached at the last
 * refresh.
 */
using UnityEngine;

using String = System.String;

namespace Game
{
    public class MapThemeManager : MonoBehaviour
    {
        public ThemeSelector themeSelector;
        public string[] themeIdPlayList;
        public bool useResetThemeOverride;
        [Range(0, 1)] public float resetThemePhase;

        private bool cachedUseResetThemeOverride;
        private float cachedResetThemePhase;

        public string resetThemeId = "Reset";
        private string currentTheme;
        private string wantedTheme;

        void OnEnable()
        {
            // Clearing currentTheme forces a full ApplyTheme on each enable.
            currentTheme = String.Empty;
            wantedTheme = String.Empty;
            RefreshWantedTheme();
        }

        public void RefreshWantedTheme()
        {
            RefreshWantedThemeId();
            RefreshTheme();
        }

        /// <summary>
        /// Copies the current theme's ambient light and fog colour into the reset theme, then
        /// refreshes; nothing happens if either theme is not found.
        /// </summary>
        public void AdaptResetThemeParams()
        {
            ThemeSelector.Theme mainTheme = themeSelector.GetTheme(currentTheme);
            ThemeSelector.Theme resetTheme = themeSelector.GetTheme(resetThemeId);
            if (mainTheme != null && resetTheme != null)
            {
                resetTheme.renderSettings.ambientLight = mainTheme.renderSettings.ambientLight;
                resetTheme.renderSettings.fogColor = mainTheme.renderSettings.fogColor;
                RefreshTheme();
            }
        }

        private void RefreshWantedThemeId()
        {
            wantedTheme = GetCurrentWorldThemeId();
        }

        private string GetCurrentWorldThemeId()
        {
            //First theme in playlist is classic/default
            if (themeIdPlayList != null && themeIdPlayList.Length > 0)
            {
                // Cycles through the playlist with each reset. Example: 5 resets and 3 themes give
                // index 2.
                int playListIndex = LocalPlayer.data.modes.main.portal.GetResetCount() % themeIdPlayList.Length;
                return themeIdPlayList[playListIndex];
            }
            return String.Empty;
        }

        private void RefreshTheme()
        {
            // Blending counts only when the override is on and the phase is above zero.
            bool useReset = useResetThemeOverride && resetThemePhase > 0;
            if (wantedTheme == String.Empty)
                RefreshWantedThemeId();
            if (wantedTheme != String.Empty)
            {
                String idToApply = wantedTheme;
                if (idToApply != currentTheme)
                {
                    currentTheme = idToApply;
                    themeSelector.ApplyTheme(currentTheme);
                }
                else if (!useReset) // Theme is already applied (and not in reset mode), then just refresh the render settings
                    themeSelector.ApplyThemeRenderSettings(currentTheme);
            }
            else
                currentTheme = String.Empty;
            if (useReset)
            { // Apply interpolated render settings (fog, ambient light, etc)
                // Blends from the current theme's settings toward the reset theme by
                // resetThemePhase, which runs from 0 to 1.
                themeSelector.ApplyLerpedThemeRenderSettings(currentTheme, resetThemeId, resetThemePhase);
            }

            cachedUseResetThemeOverride = useResetThemeOverride;
            cachedResetThemePhase = resetThemePhase;
        }

        void Update()
        {
            // The phase is compared only while the override is on, so phase changes with the
            // override off do not trigger a refresh.
            if (useResetThemeOverride != cachedUseResetThemeOverride ||
                (useResetThemeOverride && cachedResetThemePhase != resetThemePhase))
            { // Refesh the theme if dynamic variables change
                RefreshTheme();
            }
        }
    }
}
