using System;

namespace Game
{
    /// <summary>
    /// A dialog that shows PromptDialogData and reports its button clicks.
    /// </summary>
    public interface IPromptDialog
    {
        PromptDialogData data { get; set; }
        Action<PromptDialog.PromptButtonClick> OnButtonClicked { get; set; }
        object[] optionalArgs { get; set; }
    }
}
