/*
 * Ranks the local player and their friends as avatar cells for one map location, and swaps between
 * a real and a placeholder leaderboard based on the Facebook login state. Cells are held in a map
 * keyed by user. On enable, every mapped cell is hidden and pushed onto a stack for reuse, then
 * cells are rebuilt for the player and each friend. Score-fetch, profile and login events trigger
 * either a full rebuild or a refresh, and a refresh re-sorts and numbers the active cells.
 * SetMapLocation re-targets the existing cells and requests scores for the new location.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Seriously;
using Seriously.Framework;

namespace Game
{
public class MapLocationFriendsList : MonoBehaviour
{
	public CanvasGroup contentCanvasGroup;

	public GameObject socialLoginRoot;				// Shown if we're not logged in
	public GameObject realLeaderboardRoot;			// Show if we're logged in
	public GameObject fakeLeaderboardRoot;			// Show if we're not logged in
	public GameObject loadingFrameRoot;				// Shown when loading
	public GameObject firstFriendTextRoot;	// Shown when you don't have any friends to show
	public GameObject[] loggedOutObjects;			// Show if we're NOT logged in facebook

	public FriendListAvatarCell avatarCellPrefab;
	public Transform avatarCellContainer;	// Parent for avatar cell gameObjects

	private Dictionary<User, FriendListAvatarCell> userToAvatarMap;
	private Stack<FriendListAvatarCell> unusedCells;

	private MapLocationId mapLocationId;
	private int shownCellCount;

	public void SetMapLocation(MapLocationId mapLocationId)
	{
		this.mapLocationId = mapLocationId;

		// Before the first enable the map is null, so this step does nothing and only the fetch
		// request runs.
		UpdateMapLocationForUsedCells(mapLocationId);

		// At this point we want to fetch (or retrieve from cache) the scores from our mapLocationId.
		LocalPlayer.friends.FetchFriendMapLocationScores(this.mapLocationId);
	}

	#region monobehaviour tasgks

	private void OnEnable()
	{
		InitAvatarCells();

		// Each subscription is removed in OnDisable, so a disabled list reacts to none of these
		// events.
		MapLocationScoreFetch.onFetchStart += OnMapLocationScoreFetchStart;
		MapLocationScoreFetch.onFetchEnd += OnMapLocationScoreFetchEnd;

		Person.onProfileUpdated += OnPersonProfileUpdated;

		FacebookIntegration.OnLoggedInToFacebook += OnLoggedInToFacebook;
		FacebookIntegration.OnLoggedOutFromSocialProvider += OnLoggedOutProfile;

		PlayerFriendsList.onGotFriendProfiles += OnGotFriendProfiles;
		PlayerFriendsList.onFetchFriendProgressDone += OnFetchFriendProgressDone;
	}

	private void OnDisable()
	{
		MapLocationScoreFetch.onFetchStart -= OnMapLocationScoreFetchStart;
		MapLocationScoreFetch.onFetchEnd -= OnMapLocationScoreFetchEnd;

		Person.onProfileUpdated -= OnPersonProfileUpdated;

		FacebookIntegration.OnLoggedInToFacebook -= OnLoggedInToFacebook;
		FacebookIntegration.OnLoggedOutFromSocialProvider -= OnLoggedOutProfile;

		PlayerFriendsList.onGotFriendProfiles -= OnGotFriendProfiles;
		PlayerFriendsList.onFetchFriendProgressDone -= OnFetchFriendProgressDone;
	}

	#endregion

	#region content

	private void SetLoginVisible(bool isVisible)
	{
		socialLoginRoot.SetActiveChecked(isVisible);
	}

	private void SetRealLeaderBoardVisible(bool isVisible)
	{
		realLeaderboardRoot.SetActiveChecked(isVisible);
		fakeLeaderboardRoot.SetActiveChecked(!isVisible);
	}

	private void SetContentVisible(bool isVisible)
	{
		// When logged out, the content is dimmed to 70% instead of hidden.
		contentCanvasGroup.alpha = isVisible ? 1.0f : 0.7f;
	}

	private void RefreshContent()
	{
		bool isLoggedInFacebook = FacebookIntegration.FBLoggedIn;

		SetLoginVisible(isLoggedInFacebook == false);
		SetContentVisible(isLoggedInFacebook);
		SetRealLeaderBoardVisible(isLoggedInFacebook);

		for(int i = 0; i < loggedOutObjects.Length; i++)
		{
			loggedOutObjects[i].SetActiveChecked(!isLoggedInFacebook);
		}

		// The sort has to run before the friend-text check because it sets shownCellCount.
		RefreshAndSortCells();

		// Refresh Fetching state
		RefreshFetchingState();

		if(firstFriendTextRoot != null)
		{
			firstFriendTextRoot.SetActiveChecked(FacebookIntegration.FBLoggedIn && shownCellCount == 0);
		}
	}

	private void RefreshFetchingState()
	{
		MapLocationScoreFetch playerFetch = LocalPlayer.friends.GetMapLocationScoreFetch(mapLocationId);
		// The spinner shows only while a fetch for this location is running and no UI blocker is
		// active; if there is no fetch object, there is no spinner.
		loadingFrameRoot.SetActiveChecked(playerFetch != null && playerFetch.isFetching && !UIBlocker.IsBlockingUI());
	}

	#endregion

	#region cell content

	private void RefreshAndSortCells()
	{
		List<FriendListAvatarCell> displayingAvatarCells = new List<FriendListAvatarCell>();

		// Only cells that are already active get ranked; pooled cells that were hidden are
		// refreshed but skipped.
		for(int i = 0; i < avatarCellContainer.childCount; i++)
		{
			FriendListAvatarCell cell = avatarCellContainer.GetChild(i).GetComponent<FriendListAvatarCell>();

			if(cell != null)
			{
				cell.RefreshLocationContent(mapLocationId);

				if(cell.gameObject.activeSelf)
				{
					displayingAvatarCells.Add(cell);
				}
			}
		}

		displayingAvatarCells.Sort(SortingFunction);

		// Numbering starts at 1 and moves on only after a cell that stays active. With three cells
		// where the middle one hasn't started the location, the numbers are 1, 2, 2, the hidden
		// cell holds 2 and shownCellCount is 2.
		int currentShownIndex = 1;

		for(int i = 0; i < displayingAvatarCells.Count; i++)
		{
			FriendListAvatarCell cell = displayingAvatarCells[i];
			// Sibling order follows the sorted order, so the container's layout matches the
			// ranking.
			cell.transform.SetSiblingIndex(i);
			cell.SetOrderNumber(currentShownIndex);
			cell.gameObject.SetActiveChecked(cell.HasStartedLocation);

			if(cell.gameObject.activeSelf)
			{
				currentShownIndex++;
			}
		}

		shownCellCount = currentShownIndex - 1;
	}

	/// <summary>
	/// Returns a negative value when first should come before second; the rules are tried in order
	/// and the first that applies decides.
	/// </summary>
	private int SortingFunction(FriendListAvatarCell first, FriendListAvatarCell second)
	{
		// person who used more skips is first
		if(first.SkipLevel > 0 || second.SkipLevel > 0)
		{
			// If either cell has skips, only the skip level counts and the larger comes first:
			// levels 2 and 0 give 0.CompareTo(2) = -1, so the cell with 2 leads even against a
			// completed cell with none.
			return  second.SkipLevel.CompareTo(first.SkipLevel);
		}

		if(first.HasCompletedLocation && second.HasCompletedLocation)
		{
			// who completed level first
			return first.ShownTimeForSorting.CompareTo(second.ShownTimeForSorting);
		}
		else if(first.HasCompletedLocation && !second.HasCompletedLocation)
		{
			// who has completed level
			return -1;
		}
		else if(!first.HasCompletedLocation && second.HasCompletedLocation)
		{
			return 1;
		}
		else
		{
			// When neither cell has completed, the higher stage number comes first.
			return second.CurrentStageDefinition.StageNumber.CompareTo(first.CurrentStageDefinition.StageNumber);
		}
	}

	private void InitAvatarCells()
	{
		if(unusedCells == null)
		{
			// The stack's starting capacity matches the number of cells about to be recycled.
			unusedCells = new Stack<FriendListAvatarCell>((userToAvatarMap != null) ? userToAvatarMap.Count : 1);
		}

		if(userToAvatarMap != null)
		{
			foreach(FriendListAvatarCell cell in userToAvatarMap.Values)
			{
				cell.gameObject.SetActiveChecked(false);
				unusedCells.Push(cell);
			}

			// Clearing the map makes each person below take a cell back off the stack, so no cell
			// stays tied to a friend who is gone.
			userToAvatarMap.Clear();
		}
		else
		{
			userToAvatarMap = new Dictionary<User, FriendListAvatarCell>();
		}

		UpdateAllAvatarCells();
	}

	private void UpdateAllAvatarCells(bool shouldRefresh = true)
	{
		// Each cell is updated without refreshing, and one RefreshContent runs at the end instead
		// of once per person.
		UpdateAvatarCell(LocalPlayer.person, false);

		List<Friend> friendsList = LocalPlayer.friends.friendsList;

		for(int i = 0; i < friendsList.Count; i++)
		{
			UpdateAvatarCell(friendsList[i], false);
		}

		if(shouldRefresh)
		{
			RefreshContent();
		}
	}

	private FriendListAvatarCell UpdateAvatarCell(Person person, bool shouldRefresh = true)
	{
		FriendListAvatarCell displayingCell = null;

		User user = person != null ? person.user : null;

		// A person with no user gets no cell, and null is returned.
		if(user != null)
		{
			// An existing cell is reused; otherwise a pooled cell is popped, or a new one is
			// instantiated when the stack is empty, and placed last in the container.
			if(!userToAvatarMap.TryGetValue(user, out displayingCell))
			{
				if(unusedCells.Count > 0)
				{
					displayingCell = unusedCells.Pop();
				}
				else
				{
					displayingCell = Instantiate(avatarCellPrefab.gameObject).GetComponent<FriendListAvatarCell>();
				}

				Transform t = displayingCell.transform;
				t.SetParent(avatarCellContainer, false);
				t.localPosition = Vector3.zero;
				t.SetAsLastSibling();

				userToAvatarMap.Add(user, displayingCell);
			}

			displayingCell.gameObject.SetActiveChecked(true);
			displayingCell.SetContent(person, mapLocationId);

			if(shouldRefresh)
			{
				RefreshContent();
			}
		}

		return displayingCell;
	}

	private void UpdateMapLocationForUsedCells(MapLocationId mapLocationId)
	{
		if(userToAvatarMap != null)
		{
			foreach(FriendListAvatarCell cell in userToAvatarMap.Values)
			{
				cell.RefreshLocationContent(mapLocationId);
			}

			RefreshContent();
		}
	}

	#endregion

	#region events

	private void OnMapLocationScoreFetchStart(MapLocationScoreFetch fetch)
	{
		// Events for other locations are ignored. A fetch start only refreshes, while a fetch end
		// rebuilds every cell so new scores are picked up.
		if(mapLocationId == fetch.mapLocationId)
			RefreshContent();
	}

	private void OnMapLocationScoreFetchEnd(MapLocationScoreFetch fetch)
	{
		if(mapLocationId == fetch.mapLocationId)
			UpdateAllAvatarCells();
	}

	/// <summary>
	/// Any person with a user gets a cell here, even one not yet mapped, and the content is then
	/// refreshed.
	/// </summary>
	private void OnPersonProfileUpdated(Person person)
	{
		// Personal profile might have updaated (i.e. loaded) with a new avatar pic.
		UpdateAvatarCell(person);
	}

	private void OnLoggedInToFacebook(bool explicitLogin)
	{
		UpdateAllAvatarCells();
	}

	private void OnLoggedOutProfile(AuthService.SocialIdentityProvider socialIdentity)
	{
		RefreshContent();
	}

	private void OnGotFriendProfiles()
	{
		UpdateAllAvatarCells();
	}

	private void OnFetchFriendProgressDone()
	{
		UpdateAllAvatarCells();
	}

	#endregion
}
}
