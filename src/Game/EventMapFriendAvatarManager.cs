/*
 * Places avatars of friends who have played the current event along the map path. On enable it
 * requests friends' progress for that event, refreshes once at the end of the frame, and refreshes
 * again after each progress fetch ends. RefreshAvatars keeps one avatar per Friend in a
 * dictionary: existing avatars are refreshed, and new ones are created only for friends who have
 * played the event.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
public class EventMapFriendAvatarManager : MonoBehaviour
{
    public EventMapPlayerAvatar friendAvatarPrefab;
    public MapPath mapPath;

    Dictionary<Friend, EventMapPlayerAvatar> playerAvatars;
    string eventName;

    void OnEnable()
    {
        // The event name is captured once per enable and used both for the fetch and for the
        // HasPlayedEvent filter.
        eventName = LocalPlayer.data.events.CurrentEvent.eventType.name;
        LocalPlayer.friends.FetchFriendEventProgress(eventName);
        StartCoroutine(DeferredRefreshAvatars());
        EventProgressDataFetch.onFetchEnd += OnEventProgressDataFetched;
    }

    void OnDisable()
    {
        EventProgressDataFetch.onFetchEnd -= OnEventProgressDataFetched;
    }

    void OnEventProgressDataFetched(EventProgressDataFetch fetch)
    {
        RefreshAvatars();
    }

    void RefreshAvatars()
    {
        if (playerAvatars == null)
        {
            playerAvatars = new Dictionary<Friend, EventMapPlayerAvatar>();
        }

        PlayerFriendsList friends = LocalPlayer.friends;
        for (int i = 0; i < friends.friendsList.Count; ++i)
        {
            Friend friend = friends.friendsList[i];
            if (playerAvatars.ContainsKey(friend))
            {
                playerAvatars[friend].Refresh();
            }
            else if (friend.HasPlayedEvent(eventName))
            {
                EventMapPlayerAvatar avatar = Instantiate(friendAvatarPrefab);
                avatar.transform.SetParent(this.transform, worldPositionStays: false);
                avatar.SetMapPath(mapPath);
                avatar.SetPerson(friend);
                playerAvatars.Add(friend, avatar);
                Debug.Log("Event map: " + friend.GetShortName() + " at stage " + friend.GetEventMaxStageProgress(eventName).StageNumber);
            }
        }
    }

    IEnumerator DeferredRefreshAvatars()
    {
        // Delays the first refresh to the end of the frame instead of running it inside OnEnable.
        yield return new WaitForEndOfFrame();
        RefreshAvatars();
    }
}
}
