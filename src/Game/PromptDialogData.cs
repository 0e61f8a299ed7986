namespace Game
{
    /// <summary>
    /// What a prompt dialog shows: localization keys of its header, text and button texts.
    /// </summary>
    public class PromptDialogData
    {
        public string header;
        public string text;
        public string[] buttonTexts;
    }
}
