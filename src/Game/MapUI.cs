using UnityEngine;

namespace Game
{
    /// <summary>
    /// The map scene's user interface; its battle button leaves the map for the battle.
    /// </summary>
    public class MapUI : MonoBehaviour
    {
        public void OnBattleButtonPressed()
        {
            MapScene.Exit();
        }
    }
}
