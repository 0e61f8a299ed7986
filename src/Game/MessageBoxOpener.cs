/*
 * Shows a prompt dialog as a generic popup, localizing the header, text and first button label;
 * closing it closes whichever popup is current.
 */
using UnityEngine;

namespace Game
{
    public class MessageBoxOpener : PromptDialogOpener
    {
        protected override void OpenDialogImpl(PromptDialogData data)
        {
            // Only buttonTexts[0] is read, so the data needs at least one button text.
            GenericPromptPopup.Spawn(new GenericPromptPopup.Content()
            {
                header = Localization.Get(data.header),
                description = Localization.Get(data.text),
                okButtonText = Localization.Get(data.buttonTexts[0])
            });
        }

        protected override void CloseDialogImpl()
        {
            GenericPromptPopup.CloseCurrentPopup();
        }
    }
}
