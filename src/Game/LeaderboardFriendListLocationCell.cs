/*
 * Header row for one map location in the friends leaderboard, showing the location's localized
 * name from the sheet data.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class LeaderboardFriendListLocationCell : MonoBehaviour
    {
        public Text locationNameText;

        public void SetLocation(MapLocationId locationId)
        {
            locationNameText.text = SheetDataIndex.Instance().mapLocationStatsTable.GetStats(locationId).GetLocalizedName();
        }
    }
}
