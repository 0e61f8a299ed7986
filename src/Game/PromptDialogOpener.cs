using UnityEngine;

namespace Game
{
    /// <summary>
    /// Opens and closes prompt dialogs in the way that a subclass chooses.
    /// </summary>
    public abstract class PromptDialogOpener : MonoBehaviour
    {
        protected abstract void OpenDialogImpl(PromptDialogData data);

        protected abstract void CloseDialogImpl();
    }
}
