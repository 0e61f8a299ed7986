/*
 * Each time it is enabled, destroys its previous button and, if a valid event is promoted, parents
 * a fresh copy of that event's map or ride button prefab under itself, chosen by mode.
 */
using UnityEngine;

namespace Game
{
public class EventButtonSpawner : MonoBehaviour
{
    public enum Mode { Map , Ride }

    public Mode mode;

    private EventButton spawnedButton;

    private void OnEnable()
    {
        this.Refresh();
    }

    private void Refresh()
    {
        if (this.spawnedButton != null)
        {
            Destroy(this.spawnedButton.gameObject);
        }

        Events.Event ev = LocalPlayer.data.events.EventToPromo;
        if (ev != null && ev.IsValid())
        {
            EventButton buttonPrefab = (this.mode == Mode.Map)
                ? ev.eventType.mapEventButton
                : ev.eventType.rideEventButton;

            this.spawnedButton = Instantiate(buttonPrefab);
            this.spawnedButton.transform.SetParent(this.transform, false);
        }
    }
}
}
