using UnityEngine;

namespace Game
{
public class TapEffect : MonoBehaviour
{
    public ParticleSystem[] particleSystems;
    public AnimationCurve scaleCurve;
    public float minRelativeDamage = 0.000001f; // One millionth of the target's health.
    public float maxRelativeDamage = 0.03f; // Capping it at 3% (in Physical Stages).
    public float minScale = 0.6f;
    public float maxScale = 1f;

    private Animator animator;
    private UnityEngine.UI.Text damageText;
    private RectTransform rectTransform;

    [HideInInspector]
    public Canvas parentCanvas;

    void Awake()
    {
        animator = GetComponent<Animator>();
    }

    public void Spawn(Attack attack, float relativeDamage, Vector2 screenPosition)
    {
        this.gameObject.SetActiveChecked(true);

        Vector3 worldPosition = parentCanvas.worldCamera.ScreenToWorldPoint(screenPosition);
        // The pooled effect is placed at the same depth on every spawn.
        worldPosition.z = -0.5f; // Start in the back.

        this.transform.position = worldPosition;

        float scaleFromDamage = 1f;
        // Zero damage gives unit scale, whatever minScale and maxScale are.
        if (relativeDamage == 0)
        {
            scaleFromDamage = 1f;
        }
        else if (relativeDamage < minRelativeDamage)
        {
            scaleFromDamage = minScale;
        }
        else if (relativeDamage > maxRelativeDamage)
        {
            scaleFromDamage = maxScale;
        }
        else
        {
            // Map the damage range to animation curve that boosts scale when damage gets really high but smaller otherwise.
            scaleFromDamage = Mathf.Lerp(minScale, maxScale, scaleCurve.Evaluate((relativeDamage - minRelativeDamage) / (maxRelativeDamage - minRelativeDamage)));
        }

        Vector3 scale = Vector3.one * scaleFromDamage;
        foreach (ParticleSystem particleSystem in particleSystems)
        {
            particleSystem.transform.localScale = scale;
            // Stop then Play restarts a pooled effect that may still be running.
            particleSystem.Stop(false);
            particleSystem.Play(false);
        }
    }

    void Update()
    {
        // Wait for particle systems to end and also animation.
        if (particleSystems[0].isPlaying == false)
        {
            if (animator.GetCurrentAnimatorStateInfo(0).IsName("Show") == false)
            {
                this.gameObject.SetActiveChecked(false);
            }
        }
    }

    public bool IsActive()
    {
        return this.gameObject.activeSelf;
    }
}
}
