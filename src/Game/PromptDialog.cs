namespace Game
{
    /// <summary>
    /// Prompt dialogs: what a dialog reports when one of its buttons is clicked.
    /// </summary>
    public static class PromptDialog
    {
        public class PromptButtonClick
        {
        }
    }
}
