/*
 * One selectable language entry. It is spawned under a parent with its localized name, applies its
 * language code when pressed, and shows its check mark only when that code equals the current
 * localization language.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class LanguageButton : MonoBehaviour
    {
        public Image checkMark;
        public Text languageText;

        LanguagesPopup.Language language;
        
        public static LanguageButton Spawn(GameObject languageButtonPrefab, LanguagesPopup.Language language, Transform parent)
        {
            // With a null parent the button spawns at the origin; SetParent with false keeps its
            // local transform values.
            GameObject buttonObject = (GameObject)Instantiate(languageButtonPrefab, parent != null ? parent.position : Vector3.zero, Quaternion.identity);
            buttonObject.transform.SetParent(parent, false);
            LanguageButton button = buttonObject.GetComponent<LanguageButton>();

            button.language = language;
            button.languageText.text = Localization.Get(button.language.languageID);
            return button;
        }

        public void OnLanguageButtonPressed()
        {
            if (language != null)
            {
                // Pressing only sets the language; check marks refresh through the popup's
                // language-changed handler.
                Languages.Set(language.languageCode);
            }
        }

        public void UpdateCheckMark()
        {
            checkMark.gameObject.SetActiveChecked(language.languageCode == Localization.language);
        }
    }
}
