/*
 * A simple message box on the PopupBase flow that shows a header and text taken from
 * PromptDialogData. It reports OK as success and close as failure. CloseCurrentPopup lets other
 * code dismiss the open box through PopupBase's lookup by scene name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class MessageBoxPopup : PopupBase, IPromptDialog
    {
        public Text headerText;
        public Text messageText;

        private Content content;

        private static readonly string POPUP_SCENE_NAME = "MessageBoxPopup";

        public class Content : PopupBase.Content
        {
            public PromptDialogData data;
        }

        public PromptDialogData data { get; set; }
        public Action<PromptDialog.PromptButtonClick> OnButtonClicked { get; set; }
        public object[] optionalArgs { get; set; }

        public static void Spawn(Content content)
        {
            PopupBase.Spawn(POPUP_SCENE_NAME, content);
        }

        public static void CloseCurrentPopup()
        {
            // The cast gives null when no box is registered under the scene name, and then nothing
            // happens.
            var popupinstance = PopupBase.GetBaseInstance(POPUP_SCENE_NAME) as MessageBoxPopup;

            if(popupinstance != null)
            {
                popupinstance.Close(false);
            }
        }

        protected override string GetSceneName()
        {
            return POPUP_SCENE_NAME;
        }

        protected override void InitContent(PopupBase.Content content)
        {
            this.content = content as Content;
            // data stays null when the content is of another type. If the content or its data is
            // missing, the box closes as failed instead of showing.
            data = this.content != null ? this.content.data : null;

            if(this.content != null && data != null)
            {
                messageText.text = data.text;
                headerText.text = data.header;
            }
            else
            {
                Close(false);
            }
        }

        private void HandleButtonClick(int buttonIndex)
        {
        }

        public override void OnOkButtonPressed()
        {
            Close(true);
        }

        public override void OnCloseButtonPressed()
        {
            Close(false);
        }
    }
}
