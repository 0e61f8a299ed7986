/*
 * Each frame, shows the active timed gift power's icon and remaining time, and hides the canvas
 * group while no power is active. Visibility and the icon are changed only when they differ from
 * what is already shown.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
public class TimedGiftBoostEffectUI : MonoBehaviour
{
    public CanvasGroupToggler canvasGroupToggler;
    public Text textElement;
    public Image icon;

    /// <summary>
    /// -1 never equals a floored non-negative time left, so the first active frame always writes
    /// the text.
    /// </summary>
    int oldTimeLeftInt = -1; // Negative: never set

    void Update()
    {
        TimedGift tg = LocalPlayer.data.timedGift;
        if (tg.IsPowerActive())
        {
            if (!canvasGroupToggler.IsVisible)
            {
                canvasGroupToggler.SetVisible(true);
            }

            Sprite powerSprite = tg.GetActivePowerStats().iconSprite;
            if (powerSprite != icon.sprite)
            {
                icon.sprite = powerSprite;
            }

            // The text is rewritten only when the whole seconds change; for example, 12.9 and 12.1
            // both show 12 and cause no update.
            int timerFloorInt = Mathf.FloorToInt(tg.GetActivePowerTimeLeft());
            if (timerFloorInt != oldTimeLeftInt)
            {
                textElement.text = StringUtils.FormatTimerText(new TimeSpan(0, 0, timerFloorInt)); // No milliseconds, only care about seconds.
                oldTimeLeftInt = timerFloorInt;
            }
        }
        else
        {
            if (canvasGroupToggler.IsVisible)
            {
                canvasGroupToggler.SetVisible(false);
            }
        }
    }
}
}
