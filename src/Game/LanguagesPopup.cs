/*
 * Popup that lists the languages set in the inspector array as buttons. Start spawns the buttons
 * once. While enabled, the popup listens for language changes and refreshes every check mark, so
 * the chosen language becomes marked after a button press.
 */
using UnityEngine;

namespace Game
{
    public class LanguagesPopup : PopupBase
    {
        static readonly string POPUP_SCENE_NAME = "LanguagesPopup";

        public GameObject languageButtonPrefab;
        public RectTransform containerRect;
        public Language[] languages;

        LanguageButton[] languageButtons;

        [System.Serializable]
        public class Language
        {
            public string languageID;
            public string languageCode;
        }

        /// <summary>
        /// Loads the popup by its scene name; InitContent ignores the content.
        /// </summary>
        public static void Spawn(Content content = null)
        {
            Spawn(POPUP_SCENE_NAME, content);
        }

        protected override string GetSceneName()
        {
            return POPUP_SCENE_NAME;
        }

        protected override void InitContent(Content content)
        {
        }

        void Start()
        {
            SpawnLanguageButtons();
        }

        void OnEnable()
        {
            Languages.onLanguageChanged += OnLanguageChanged;
        }

        protected override void OnDisable()
        {
            Languages.onLanguageChanged -= OnLanguageChanged;
            base.OnDisable();
        }

        void SpawnLanguageButtons()
        {
            // The null guard keeps buttons from being created twice if this runs again.
            if (languageButtons == null)
            {
                languageButtons = new LanguageButton[languages.Length];

                for (int i = 0; i < languages.Length; i++)
                {
                    languageButtons[i] = LanguageButton.Spawn(languageButtonPrefab, languages[i], containerRect.transform);
                }

                UpdateCheckMarks();
            }
        }

        public void UpdateCheckMarks()
        {
            // This needs SpawnLanguageButtons to have run first; until then languageButtons is
            // null.
            for (int i=0; i<languageButtons.Length; i++)
            {
                LanguageButton button = languageButtons[i];
                button.UpdateCheckMark();
            }
        }

        void OnLanguageChanged()
        {
            UpdateCheckMarks();
        }
    }
}
