/*
 * Friends leaderboard grouped by map location. On each enable it creates one header cell per
 * location (the first time only), returns all avatar cells to a pool, and fills a cell for the
 * local player and each friend. Each cell is placed under the header of the location of that
 * person's highest main stage. RefreshContent then sorts each location's visible rows by stage,
 * highest first, alternates their backgrounds and hides empty locations. It also numbers visible
 * rows across locations in container order and toggles the login prompt and loading frame.
 * Friend-progress, profile and login events, subscribed only while enabled, trigger a full or
 * single-cell update.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

namespace Game
{
    public class LeaderboardFriendsList : MonoBehaviour
    {
        public CanvasGroup contentCanvasGroup;
        public GameObject socialLoginRoot;
        public GameObject loadingFrameRoot;

        public LeaderboardFriendListCell avatarCellPrefab;
        public LeaderboardFriendListLocationCell locationCellPrefab;
        public Transform avatarCellContainer;

        /// <summary>
        /// One header cell per location; avatar cells live as its children.
        /// </summary>
        Dictionary<MapLocationId, LeaderboardFriendListLocationCell> locationCells;
        /// <summary>
        /// Maps each user to their row, so repeated updates reuse the same cell; it is emptied on
        /// every enable.
        /// </summary>
        Dictionary<Seriously.Framework.User, LeaderboardFriendListCell> userToAvatarMap;
        /// <summary>
        /// Pool of deactivated avatar cells, used before any new instance is created.
        /// </summary>
        Stack<LeaderboardFriendListCell> unusedCells;

        void OnEnable()
        {
            // Cells are built before subscribing, so the list reflects current data even if no
            // event arrives.
            InitCells();
            PlayerFriendsList.onFetchFriendProgressStarted += OnFetchFriendProgressStarted;
            PlayerFriendsList.onFetchFriendProgressDone += OnFetchFriendProgressDone;
            Person.onProfileUpdated += OnPersonProfileUpdated;
            FacebookIntegration.OnLoggedInToFacebook += OnLoggedInToFacebook;
            FacebookIntegration.OnLoggedOutFromSocialProvider += OnLoggedOutProfile;
            PlayerFriendsList.onGotFriendProfiles += OnGotFriendProfiles;
        }

        void OnDisable()
        {
            PlayerFriendsList.onFetchFriendProgressStarted -= OnFetchFriendProgressStarted;
            PlayerFriendsList.onFetchFriendProgressDone -= OnFetchFriendProgressDone;
            Person.onProfileUpdated -= OnPersonProfileUpdated;
            FacebookIntegration.OnLoggedInToFacebook -= OnLoggedInToFacebook;
            FacebookIntegration.OnLoggedOutFromSocialProvider -= OnLoggedOutProfile;
            PlayerFriendsList.onGotFriendProfiles -= OnGotFriendProfiles;
        }

        void SetLoginVisible(bool isVisible)
        {
            socialLoginRoot.SetActiveChecked(isVisible);
        }

        void SetContentVisible(bool isVisible)
        {
            // 0.7 is the dimmed alpha; RefreshContent always passes true.
            contentCanvasGroup.alpha = isVisible ? 1 : .7f;
        }

        void RefreshContent()
        {
            bool hasSocialAccount = FacebookIntegration.FBLoggedIn;

            // Login appears if no social account available
            SetLoginVisible(!hasSocialAccount);

            // List always visible
            SetContentVisible(true);

            // Refresh list items
            foreach (MapLocationId locationId in locationCells.Keys)
            {
                LeaderboardFriendListLocationCell locationCell = locationCells[locationId];
                List<LeaderboardFriendListCell> friendCells = new List<LeaderboardFriendListCell>();

                // Get visible friends of the location
                for (int i = 0; i < locationCell.transform.childCount; i++)
                {
                    LeaderboardFriendListCell cell = locationCell.transform.GetChild(i).GetComponent<LeaderboardFriendListCell>();
                    if (cell != null && cell.gameObject.activeSelf)
                    {
                        friendCells.Add(cell);
                    }
                }

                // sort friends by stage number
                friendCells.Sort((a, b) => { return b.shownMaxProgressStage.CompareTo(a.shownMaxProgressStage); });

                for (int j = 0; j < friendCells.Count; j++)
                {
                    LeaderboardFriendListCell cell = friendCells[j];
                    // j + 1 keeps the sorted rows after the location cell's first child.
                    cell.transform.SetSiblingIndex(j + 1);
                    // Rows at positions 0, 2, 4 and so on get the background, giving alternating
                    // stripes.
                    cell.SetBgEnabled(j % 2 == 0);
                }

                // Hide/Show location
                locationCells[locationId].gameObject.SetActiveChecked(friendCells.Count > 0);
            }

            // Refresh ordering
            int orderCounter = 1;
            // Numbering follows the container's sibling order and then each location's children,
            // counting only active avatar rows: two rows in the first location get 1 and 2, and
            // the next location continues at 3.
            foreach (Transform locationCell in avatarCellContainer)
            {
                foreach (Transform cellTransform in locationCell)
                {
                    LeaderboardFriendListCell cell = cellTransform.GetComponent<LeaderboardFriendListCell>();
                    if (cell != null && cell.gameObject.activeSelf)
                    {
                        cell.SetOrderNumber(orderCounter);
                        orderCounter++;
                    }
                }
            }

            // Refresh fetching state
            RefreshFetchingState();
        }

        void RefreshFetchingState()
        {
            bool isFetchingFriendProgress = LocalPlayer.friends.isFetchingFriendProgress;
            bool uiBlocked = UIBlocker.IsBlockingUI();
            // The loading frame shows only while friend progress is being fetched and UIBlocker is
            // not blocking.
            loadingFrameRoot.SetActiveChecked(isFetchingFriendProgress && !uiBlocked);
        }

        void InitCells()
        {
            // Init unused cells stack
            if (unusedCells == null)
            {
                // The capacity is the current map size when a map exists, otherwise 1; the stack
                // grows as needed.
                unusedCells = new Stack<LeaderboardFriendListCell>(userToAvatarMap != null ? userToAvatarMap.Count : 1);
            }

            // Spawn location cells
            if (locationCells == null)
            {
                MapLocationStats[] locations = SheetDataIndex.Instance().mapLocationStatsTable.stats;
                // Built once, keyed through a comparer that treats location ids as integers.
                locationCells = new Dictionary<MapLocationId, LeaderboardFriendListLocationCell>(locations.Length, GameUtils.mapLocationIdEqualityAsIntComparer);

                for (int i = 0; i < locations.Length; i++)
                {
                    LeaderboardFriendListLocationCell cell = Instantiate(locationCellPrefab);
                    cell.transform.SetParent(avatarCellContainer, false);
                    // Each new header goes first, so headers end up in reverse order of the stats
                    // table.
                    cell.transform.SetAsFirstSibling();
                    cell.SetLocation(locations[i].id);
                    locationCells.Add(locations[i].id, cell);
                }
            }

            // Spawn avatar cells or move them to unused stack
            if (userToAvatarMap != null)
            {
                // Every known cell is deactivated and pooled; it stays under its old location
                // until UpdateCell moves it.
                foreach (LeaderboardFriendListCell cell in userToAvatarMap.Values)
                {
                    // Bring avatar back to pool (used later in UpdateCell)
                    cell.gameObject.SetActiveChecked(false);
                    unusedCells.Push(cell);
                }
                // The map is emptied, so each person gets a cell again, popped from the pool
                // first.
                userToAvatarMap.Clear();
            }
            else
            {
                userToAvatarMap = new Dictionary<Seriously.Framework.User, LeaderboardFriendListCell>();
            }

            // Refresh all cells
            UpdateAllCells();
        }

        /// <summary>
        /// Cells are updated with no refresh per cell, and one RefreshContent runs at the end.
        /// </summary>
        void UpdateAllCells(bool shouldRefresh = true)
        {
            // Set data for local player
            UpdateCell(LocalPlayer.person, false);
            
            List<Friend> friends = LocalPlayer.friends.friendsList;
            for (int i = 0; i < friends.Count; i++)
            {
                UpdateCell(friends[i], false);
            }

            if (shouldRefresh)
            {
                RefreshContent();
            }
        }

        LeaderboardFriendListCell UpdateCell(Person person, bool shouldRefresh = true)
        {
            // Update existing one or create new if not exists
            LeaderboardFriendListCell cell = null;
            // A person without a user gets no cell, and the method returns null.
            Seriously.Framework.User user = person != null ? person.user : null;

            if (user != null)
            {
                if (!userToAvatarMap.TryGetValue(user, out cell))
                {
                    // Get cell from pool or spawn a new one
                    if (unusedCells.Count > 0)
                    {
                        cell = unusedCells.Pop();
                    }
                    else
                    {
                        cell = Instantiate(avatarCellPrefab.gameObject).GetComponent<LeaderboardFriendListCell>();
                    }
                    // Pooled and new cells alike reset their local position and move to the last
                    // sibling before being reparented below.
                    Transform cellTransform = cell.transform;
                    cellTransform.localPosition = Vector3.zero;
                    cellTransform.SetAsLastSibling();
                    userToAvatarMap.Add(user, cell);
                }

                // Show on list
                cell.gameObject.SetActiveChecked(true);

                // Update content
                cell.SetContent(person);

                // Put to related stage bucket
                cell.transform.SetParent(locationCells[person.GetMainMaxStageDefinition().LocationStats.id].transform, false);

                // Refresh list
                if (shouldRefresh)
                {
                    RefreshContent();
                }
            }
            return cell;
        }

        void OnFetchFriendProgressStarted()
        {
            // Only the loading frame changes when fetching starts; rows are rebuilt when it
            // finishes.
            RefreshFetchingState();
        }

        void OnFetchFriendProgressDone()
        {
            UpdateAllCells();
        }

        void OnPersonProfileUpdated(Person person)
        {
            // One profile update refreshes just that person's cell, followed by a full
            // RefreshContent.
            UpdateCell(person);
        }

        void OnLoggedInToFacebook(bool explicitLogin)
        {
            // Login changes re-run the layout and login prompt without rebuilding cells.
            RefreshContent();
        }

        void OnLoggedOutProfile(Seriously.Framework.AuthService.SocialIdentityProvider socialIdentity)
        {
            RefreshContent();
        }

        private void OnGotFriendProfiles()
        {
            UpdateAllCells();
        }
    }
}
