/*
 * Creates a fixed ring of 20 inactive tap effects under the canvas on Awake, and on each spawn
 * request hands out the next effect in turn.
 */
using UnityEngine;

namespace Game
{
public class TapEffectSpawner : MonoBehaviour
{
    public Canvas parentCanvas;
    public TapEffect tapEffectPrefab;

    static private readonly int tapEffectPoolSize = 20;

    TapEffect[] tapEffectPool;
    int nextPoolIndex = 0;

    void Awake()
    {
        tapEffectPool = new TapEffect[tapEffectPoolSize];
        for (int i = 0; i < tapEffectPoolSize; ++i)
        {
            tapEffectPool[i] = Instantiate(tapEffectPrefab);
            tapEffectPool[i].gameObject.SetActiveChecked(false);
            tapEffectPool[i].GetComponent<RectTransform>().SetParent(parentCanvas.GetComponent<RectTransform>());
            // Resets the scale after reparenting under the canvas.
            tapEffectPool[i].GetComponent<RectTransform>().localScale = Vector3.one;
            tapEffectPool[i].parentCanvas = parentCanvas;
        }
    }

    public void SpawnTapEffect(Attack attack, float relativeDamage, Vector2 screenPosition)
    {
        // If the next slot is still active, the tap is dropped and the index does not advance, so
        // at most 20 effects show at once and further taps are dropped until that slot finishes.
        if (!tapEffectPool[nextPoolIndex].IsActive())
        {
            tapEffectPool[nextPoolIndex].Spawn(attack, relativeDamage, screenPosition);
            nextPoolIndex++;
            if (nextPoolIndex >= tapEffectPoolSize)
            {
                nextPoolIndex = 0;
            }
        }
    }
}
}
