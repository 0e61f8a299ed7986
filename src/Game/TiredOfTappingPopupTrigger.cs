/*
 * Shows the tired-of-tapping popup in main mode: first when a normal stage part of stage 13 or
 * later starts, and after that on a later normal stage part that follows a tapping streak of more
 * than two minutes. Taps update a streak timer that sets the shared isPopupPending flag, which
 * each normal stage part start checks. Once the popup has been shown three times, a reset has
 * happened, or main mode is not active, the component stops listening.
 */
using System;
using UnityEngine;

namespace Game
{
public class TiredOfTappingPopupTrigger : MonoBehaviour
{
    private const int firstShowStage = 13;
    private static readonly int maxShowCount = 3;
    private System.DateTime tapTime;
    private System.DateTime streakStartTime;
    bool hasRegisteredEvents = false;
    /// <summary>
    /// Static, so a pending streak and the last shown stage carry over between instances and across
    /// re-enables.
    /// </summary>
    static bool isPopupPending = false;
    static int shownOnStage = 0;


    void Awake()
    {
        hasRegisteredEvents = false;
    }

    void OnEnable()
    {
        tapTime = DateTime.UtcNow;
        streakStartTime = tapTime;

        if (!HasShownEveryInstance())
        {
            RegisterEvents();
        }
        else
        {
            // Disabling runs OnDisable, which unregisters only if events were registered.
            enabled = false;
        }
    }

    void OnDisable()
    {
        UnregisterEvents();
    }

    void RegisterEvents()
    {
        if (!hasRegisteredEvents)
        {
            StagePart.onStart += OnStagePartStart;
            Attacks.onTapAttack += OnTapAttack;
            hasRegisteredEvents = true;
        }
    }

    void UnregisterEvents()
    {
        if (hasRegisteredEvents)
        {
            StagePart.onStart -= OnStagePartStart;
            Attacks.onTapAttack -= OnTapAttack;
            hasRegisteredEvents = false;
        }
    }

    void OnStagePartStart(StagePart stagePart)
    {
        int stageNumber = stagePart.stageDefinition.StageNumber;
        bool hasShownPopup = LocalPlayer.data.modes.main.counters.Get(CounterType.TiredOfTappingShown) > 0;

        if (stagePart.partType == StagePart.PartType.Normal)
        {
            if (stageNumber >= firstShowStage && !hasShownPopup)
            {
                TryShowPopup(stageNumber);
                // Cleared whether or not the popup actually showed, so a new streak is needed for
                // the next chance.
                isPopupPending = false;
            }
            else if (hasShownPopup && (stageNumber > firstShowStage) && isPopupPending)
            {
                TryShowPopup(stageNumber);
                isPopupPending = false;
            }
        }
    }

    void TryShowPopup(int stageNumber)
    {
        if (!HasShownEveryInstance())
        {
            // Prevents showing twice for one stage number, for example when several normal parts
            // of stage 14 start.
            if (stageNumber > shownOnStage)
            {
                TiredOfTappingPopup.Spawn();
                LocalPlayer.data.modes.main.counters.Increment(CounterType.TiredOfTappingShown); // Can be shown multiple times.
                shownOnStage = stageNumber;
            }
        }

        if (HasShownEveryInstance())
        {
            UnregisterEvents();
        }
    }

    bool HasShownEveryInstance()
    {
        return LocalPlayer.data.modes.main.counters.Get(CounterType.Resets) >= 1 || 
            LocalPlayer.data.modes.main.counters.Get(CounterType.TiredOfTappingShown) >= maxShowCount ||
            !LocalPlayer.data.modes.IsInMainMode;
    }

    void OnTapAttack(Attack a)
    {
        DateTime tapTime = DateTime.UtcNow;
        double secondsSinceLastTap = tapTime.Subtract(this.tapTime).TotalSeconds;
        this.tapTime = tapTime;

        // 5 seconds for a break flushes the streak.
        if (secondsSinceLastTap >= 5)
        {
            streakStartTime = this.tapTime;
        }
        else
        {
            // Example: tapping every 2 seconds for just over 2 minutes sets the flag and restarts
            // the streak, so another 2 minutes of tapping are needed to set it again.
            if (tapTime.Subtract(streakStartTime).TotalMinutes > 2)
            {
                isPopupPending = true;
                streakStartTime = tapTime;
            }
        }
    }
}
}
