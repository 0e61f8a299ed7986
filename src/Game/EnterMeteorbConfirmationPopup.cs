/*
 * Confirmation popup with no content of its own. OK asks ArkScene to try opening the Ark and then
 * closes with true; Cancel only closes with false.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class EnterMeteorbConfirmationPopup : PopupBase
    {
        private static readonly string POPUP_SCENE_NAME = "EnterMeteorbConfirmationPopup";

        public static void Spawn(Content content = null)
        {
            PopupBase.Spawn(POPUP_SCENE_NAME, content);
        }

        protected override string GetSceneName()
        {
            return POPUP_SCENE_NAME;
        }

        protected override void InitContent(PopupBase.Content content)
        {
        }

        public override void OnOkButtonPressed()
        {
            ArkScene.Instance().TryOpenArk();
            Close(true);
        }

        public void OnCancelButtonPressed()
        {
            Close(false);
        }
    }
}
