/*
 * Drives the event map screen. RefreshMode picks one display Mode from event progress and the
 * current event, ModeEnabler toggles the matching modeElements, and onModeRefreshed reports the
 * choice. Refreshes happen on Awake (forced to Loading), when milestone rewards are collected,
 * when the current event's active status changes, when an event reset starts (forced to
 * HasJustReset), and when LoadThemeScene finishes. LoadThemeScene reaches enabled maps through the
 * static onShouldRefreshMode delegate, which each map joins in OnEnable and leaves in OnDisable.
 * Navigation methods either return to the main map, activating main mode after the load, or load
 * the battle scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Game
{
public class EventMap : MonoBehaviour
{
    public enum Mode
    {
        Loading,
        HasNotStarted,
        NormalProgress,
        HasJustReset,
        HasCollectableMilestones,
        HasMaxProgress,
        HasEnded,
    }

    /** Load additional Unity scene for this event. */
    static public void LoadThemeScene(Action<bool> onDone)
    {
        // The refresh runs before onDone and whether or not the load succeeded, so enabled maps
        // update even if the caller ignores the result.
        Action<bool> onLoadSceneDone = delegate(bool success)
        {
            if (onShouldRefreshMode != null)
            {
                onShouldRefreshMode();
            }
            if (onDone != null)
            {
                onDone(success);
            }
        };

        Events.Event ev = LocalPlayer.data.events.CurrentEvent;
        SceneLoader.Instance().LoadAsyncAdditive(ev.eventType.MapThemeSceneName, onLoadSceneDone);
    }

    public DefaultModeContainer[] modeElements;
    public Camera uiCamera;

    /// <summary>
    /// Shared by every enabled EventMap and null when none is subscribed, which is why it is
    /// checked before being invoked.
    /// </summary>
    private static System.Action onShouldRefreshMode;

    public System.Action<Mode> onModeRefreshed;

    public static System.Action onEntered;

    public Mode mode { get; private set; }


    public UnityEngine.GameObject battleButton;
    public UnityEngine.UI.Text battleButtonText;





    private void Awake()
    {
        // Shows the Loading elements until a later refresh, such as the theme scene finishing,
        // computes the real mode.
        RefreshMode(Mode.Loading);
    }

    private void OnEnable()
    {
        Progress.onMilestoneRewardCollected += OnMilestoneRewardCollected;
        EventResetPopup.onEventResetStarted += this.OnEventResetStarted;
        Events.onCurrentEventActiveStatusChanged += OnCurrentEventActiveStatusChanged;
        onShouldRefreshMode += OnShouldRefreshMode;

        if (onEntered != null)
        {
            onEntered();
        }
    }

    private void OnDisable()
    {
        Progress.onMilestoneRewardCollected -= OnMilestoneRewardCollected;
        EventResetPopup.onEventResetStarted -= this.OnEventResetStarted;
        Events.onCurrentEventActiveStatusChanged -= OnCurrentEventActiveStatusChanged;
        onShouldRefreshMode -= OnShouldRefreshMode;
    }

    void OnShouldRefreshMode()
    {
        RefreshMode();
    }

    static void ReturnToMainMode()
    {
        SceneDirector director = SceneDirector.Instance();

        Action onLoadDone = delegate()
        {
            // Main mode is activated only after the map scene load has finished.
            LocalPlayer.data.modes.ActivateMode(GameModeId.Main);
        };

        director.LoadMapSceneWithCloudTransition(null, onLoadDone);
    }

    public void GoToMainMap()
    {
        ReturnToMainMode();
    }

    public void GoToEventRide()
    {
        SceneDirector.Instance().LoadBattleSceneWithCloudTransition(onAnimationShown: null, onDone: null);
    }

    private void OnEventResetStarted()
    {
        this.RefreshMode(Mode.HasJustReset);
    }

    private void OnMilestoneRewardCollected(Game.MilestoneDefinition unused)
    {
        this.RefreshMode();
    }

    private void OnCurrentEventActiveStatusChanged()
    {
        this.RefreshMode();
    }

    private void RefreshMode(Mode? modeOverride = null)
    {
        StageDefinition maxStage = LocalPlayer.data.modes.eventMode.eventProgress.MaxStageDefinition;
        StageDefinition currStage = LocalPlayer.data.modes.eventMode.eventProgress.CurrentStageDefinition;
        Events.Event ev = LocalPlayer.data.events.CurrentEvent;

        // Checks run in priority order: an override wins, then collectable milestones, then an
        // ended event, then a max stage of 1 or less, then a current stage past the last stage of
        // the track; only the first match applies.
        if (modeOverride.HasValue)
        {
            this.mode = modeOverride.Value;
        }
        else if (LocalPlayer.data.modes.eventMode.eventProgress.HasMilestoneRewardToCollect())
        {
            this.mode = EventMap.Mode.HasCollectableMilestones;
        }
        else if (ev.HasEnded())
        {
            this.mode = EventMap.Mode.HasEnded;
        }
        else if (maxStage.StageNumber <= 1)
        {
            this.mode = EventMap.Mode.HasNotStarted;
        }
        else if (currStage.HasPassedLastStageOfTrack())
        {
            this.mode = EventMap.Mode.HasMaxProgress;
        }
        else
        {
            this.mode = EventMap.Mode.NormalProgress;
        }

        Debug.Log("Event map: " + this.mode);

        ModeEnabler.RefreshItems<DefaultModeContainer, Mode>(this.modeElements, this.mode);

        if (this.onModeRefreshed != null)
        {
            this.onModeRefreshed(this.mode);
        }
    }
}
}
