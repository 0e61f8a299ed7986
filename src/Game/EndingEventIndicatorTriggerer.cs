/*
 * Polls the current event once per second and, when it is about to end or has ended, spawns the
 * ending-event indicator popup. Update runs a countdown that calls CheckTrigger, which decides
 * whether to call Trigger. Trigger spawns the popup only when it is not already visible and no
 * other popup is spawning. A successful popup result goes to the most recently enabled instance
 * through the shared static activeInstance. That instance forces the event map when its placement
 * is Battle and event mode is active, then stops polling until the component is enabled again.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
public class EndingEventIndicatorTriggerer : MonoBehaviour
{
    public enum Placement
    {
        Battle,
        Map,
        EventMap,
    }

    private static readonly float refreshInterval = 1f;

    public Placement placement;

    private float refreshTimer;
    private bool hasStoppedCountdown;
    /// <summary>
    /// Static so the popup callback can reach whichever instance was enabled last; OnDisable clears
    /// it only while it still points to the instance being disabled.
    /// </summary>
    private static EndingEventIndicatorTriggerer activeInstance;

    private void OnEnable()
    {
        this.hasStoppedCountdown = false;
        // Zero makes the first Update run the check at once rather than after a full interval.
        this.refreshTimer = 0f;
        EndingEventIndicatorTriggerer.activeInstance = this;
    }

    private void OnDisable()
    {
        if (EndingEventIndicatorTriggerer.activeInstance == this)
        {
            EndingEventIndicatorTriggerer.activeInstance = null;
        }
    }

    private void Update()
    {
        if (!this.hasStoppedCountdown)
        {
            this.refreshTimer -= Time.deltaTime;
            if (this.refreshTimer <= 0f)
            {
                // Adding the interval instead of resetting to it keeps checks at one per second on
                // average even when a frame overshoots.
                this.refreshTimer += refreshInterval;
                this.CheckTrigger();
            }
        }
    }

    private void CheckTrigger()
    {
        Events.Event ev = LocalPlayer.data.events.CurrentEvent;
        if (ev != null && ev.IsValid())
        {
            bool hasEnded = ev.HasEnded();
            bool isEventModeActive = LocalPlayer.data.modes.ActiveModeId == GameModeId.Event;
            double eventSecondsLeft = ev.GetRemainingActiveTime().TotalSeconds;
            bool isRelevantMode = isEventModeActive || ev.IsStarted; // Do not show until player starts, they might not be interested.

            // Example: an active, started event with 15 seconds left triggers even outside event
            // mode, while an ended event triggers only while event mode is active.
            bool shouldTrigger = hasEnded && isEventModeActive
                || (ev.IsActive() && eventSecondsLeft <= 20 && isRelevantMode);
            if (shouldTrigger)
            {
                Trigger();
            }
        }
    }

    private void Trigger()
    {
        if (!EndingEventIndicatorPopup.IsVisible() && !PopupBase.IsAnyPopupSpawning())
        {
            EndingEventIndicatorPopup.Spawn(new EndingEventIndicatorPopup.Content()
            {
                onDone = isSuccess =>
                {
                    if (isSuccess)
                    {
                        // Handle both singleton and regular instance
                        EndingEventIndicatorTriggerer instance = EndingEventIndicatorTriggerer.activeInstance;
                        if (instance != null)
                        {
                            instance.HandleSuccessfulCountdown();
                            return;
                        }

                        // Used only when no instance is registered; Unity's null check skips it if
                        // this component has been destroyed.
                        if (this != null)
                        {
                            HandleSuccessfulCountdown();
                        }
                    }
                },
            });
        }
    }

    private void HandleSuccessfulCountdown()
    {
        if (placement == Placement.Battle && LocalPlayer.data.modes.ActiveModeId == GameModeId.Event)
        {
            // Prevent event from being removed/replaced.
            LocalPlayer.data.events.ForceGoToEventMap();
        }

        this.StopCountdown();
    }

    private void StopCountdown()
    {
        this.hasStoppedCountdown = true;
    }
}
}
