/*
 * Button handler that opens the configured URL and does nothing when it is null or empty.
 */
using UnityEngine;

namespace Game
{
    public class OpenUrlButton : MonoBehaviour
    {
        public string urlToOpen;

        public void OnOpenUrlButtonPressed()
        {
            if (!string.IsNullOrEmpty(urlToOpen))
            {
                Application.OpenURL(urlToOpen);
            }
        }
    }
}
