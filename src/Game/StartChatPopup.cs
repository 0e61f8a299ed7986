/*
 * Popup whose button opens a Helpshift support chat, optionally tagged. The button passes a tag
 * string, and StartChat opens the chat with a config built by SupportPopup: with that single tag,
 * or with no tags when the tag is null or empty.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class StartChatPopup : PopupBase
    {
        private static readonly string POPUP_SCENE_NAME = "StartChatPopup";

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

        public void OnStartChatButtonPressed(string tag)
        {
            StartChat(tag);
        }

        private void StartChat(string tag)
        {
            Debug.Log("Starting support chat with tag '" + tag + "'");
            if (!string.IsNullOrEmpty(tag))
            {
                HelpshiftInitializer.OpenChat(SupportPopup.GetHelpshiftConfig(new string[] { tag }));
            }
            else
            {
                HelpshiftInitializer.OpenChat(SupportPopup.GetHelpshiftConfig());
            }
        }
    }
}
