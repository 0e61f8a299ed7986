/*
 * Shows one named set of sprite props on a SmoothMoves bone animation and, as health drops, knocks
 * those props off with a flying animation and a spawned effect. A prop is shown or hidden by
 * setting its bone color to white or to fully transparent. Each enable method first hides the
 * props of every set, then reveals one set and records its index and prop count. UpdateDestruction
 * reads those values to decide how many props to drop. Flying props are tracked so that hiding all
 * bones lets them finish their flight, and their original local transforms are saved so they can
 * be restored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Random = UnityEngine.Random;

using UnityEngine;
using SmoothMoves;

namespace Game
{
// SmoothEnemyProps has the responsibility of destroying
// parts of the enemy when they're damaged.
public class SmoothEnemyProps : MonoBehaviour
{
    /// <summary>
    /// Pairs a set id with the bone names it reveals; empty names are skipped when collecting all
    /// prop ids.
    /// </summary>
    [Serializable]
    public class PropSet
    {
        public string id;
        public string[] props;
    }

    public BoneAnimation boneAnimation;
    public PropSet[] propSets;

    public float propDropDuration = 1.5f;
    public float propDropBaseYOffset = -2.5f;
    public float propDropMinRotation = 270f;
    public float propDropMaxRotation = 360f;
    public float propDropMaxHeightAdd = 5f; // Parabola-like height added to middle of path.
    public float propDropMaxHorizontalMovement = 2f;
    /// <summary>
    /// When true, Start enables the set whose id equals chosenPropSet.
    /// </summary>
    public bool isInSceneWithChosenPropSet = false;

    public string chosenPropSet = string.Empty;

    /// <summary>
    /// Fully transparent white, which hides a bone without removing it.
    /// </summary>
    static private Color InvisibleColor = new Color(1f, 1f, 1f, 0f);

    /// <summary>
    /// Cursor for EnableNextPropSet, running from 0 up to propSets.Length; the last value selects
    /// no set.
    /// </summary>
    private int propSetIndex = 0;
    /// <summary>
    /// -1 means no set is enabled, and UpdateDestruction does nothing in that state.
    /// </summary>
    private int enabledPropSetIndex = -1;

    /// <summary>
    /// Built lazily by InitAllPropIds: allPropSetIdSet holds the set ids and allPropIds the
    /// distinct prop bone names across all sets.
    /// </summary>
    HashSet<string> allPropSetIdSet = null;

    string[] allPropIds = null;

    // Prop tracking for destruction effect
    private int enabledPropCount = 0;
    /// <summary>
    /// Number of props already sent flying for the enabled set, from 0 up to enabledPropCount.
    /// </summary>
    private int destroyedPropCount = 0;
    private bool isDestructible = true;
    private HashSet<string> flyingProps = null;

    void Awake()
    {
        enabledPropSetIndex = -1;
        enabledPropCount = 0;
        destroyedPropCount = 0;
        isDestructible = true;
    }

    void Start()
    {
        propSetIndex = 0;

        if (isInSceneWithChosenPropSet)
        {
            EnableOnlyPropSet(chosenPropSet);
        }
    }

    void OnDisable()
    {
        StopAllCoroutines();
    }

    void OnDestroy()
    {
        StopAllCoroutines();
    }

    public void EnableRandomPropSet(bool isDefaultAllowed)
    {
        int maxIndex = propSets.Length;
        if (isDefaultAllowed)
        {
            // If default is an option, there is +1 options because the set count is 0...n-1.
            maxIndex += 1;
        }
        // Integer Range excludes the maximum, so with the default allowed and 3 sets the result is
        // 0 to 3; 3 is out of range, and EnableOnlyPropSet then leaves every prop hidden.
        EnableOnlyPropSet(Random.Range(0, maxIndex));
    }

    private void EnableNextPropSet()
    {
        EnableOnlyPropSet(propSetIndex);

        propSetIndex++;
        // Wrapping only after passing Length lets one call use index Length, which hides all props
        // as the default option.
        if (propSetIndex > propSets.Length)
        {
            propSetIndex = 0;
        }
    }

    private void InitAllPropIds()
    {
        if (allPropIds == null) // Only first time.
        {
            // Sets remove duplicates, so a prop shared by several sets is hidden only once by
            // DisableAllProps.
            allPropSetIdSet = new HashSet<string>();
            HashSet<string> allPropSet = new HashSet<string>();
            for (int i = 0; i < propSets.Length; ++i)
            {
                PropSet propSet = propSets[i];
                allPropSetIdSet.Add(propSet.id);

                for (int j = 0; j < propSet.props.Length; ++j)
                {
                    string propId = propSet.props[j];
                    if (propId != string.Empty)
                    {
                        allPropSet.Add(propId);
                    }
                }
            }

            allPropIds = new List<string>(allPropSet).ToArray();
        }
    }

	public void DisableAllProps()
	{
        // Makes sure the prop id list exists before hiding; the method also resets destruction
        // tracking to the no-set state.
        InitAllPropIds();

		for (int i = 0; i < allPropIds.Length; ++i)
		{
			HideBone(allPropIds[i], true);
		}

        enabledPropSetIndex = -1;
        enabledPropCount = 0;
        destroyedPropCount = 0;
	}

    public void EnableOnlyPropSet(int index)
    {
        DisableAllProps();

        // Indexes at or past propSets.Length skip both branches and keep the state left by
        // DisableAllProps, so every prop stays hidden.
        if (index >= 0)
        {
            if (index < propSets.Length)
            {
                PropSet propSet = propSets[index];

                for (int i = 0; i < propSet.props.Length; ++i)
                {
                    HideBone(propSet.props[i], false);
                }

                // Update destruction system.
                enabledPropSetIndex = index;
                enabledPropCount = propSet.props.Length;
                destroyedPropCount = 0;
            }
        }
        else
        {
            enabledPropSetIndex = -1;
            enabledPropCount = 0;
            destroyedPropCount = 0;
            // Return to default mode.
        }
    }

    public void EnableRandomValidPropSet(string[] setIds)
    {
        InitAllPropIds();

        // Only ids that name a known set are kept, and a repeated id is proportionally more likely
        // to be picked; a null array or no match leaves all props hidden.
        List<string> validSetIds = new List<string>();
        if (setIds != null)
        {
            for (int i = 0; i < setIds.Length; ++i)
            {
                if (allPropSetIdSet.Contains(setIds[i]))
                {
                    validSetIds.Add(setIds[i]);
                }
            }
        }

        if (validSetIds.Count > 0)
        {
            EnableOnlyPropSet(validSetIds[UnityEngine.Random.Range(0, validSetIds.Count)]);
        }
        else
        {
            DisableAllProps();
        }
    }

    public void EnableOnlyPropSet(string id)
    {
        DisableAllProps();

        for (int i = 0; i < propSets.Length; ++i)
        {
            PropSet propSet = propSets[i];
            // Only the first set with a matching id is enabled; with no match all props stay
            // hidden and the index stays -1.
            bool isIdMatch = (propSet.id == id);
            if (isIdMatch)
            {
                for (int j = 0; j < propSet.props.Length; ++j)
                {
                    HideBone(propSet.props[j], false);
                }

                // Update destruction system.
                enabledPropSetIndex = i;
                enabledPropCount = propSet.props.Length;
                destroyedPropCount = 0;
                break;
            }
        }
    }

    public void SetDestructible(bool isDestructible = true)
    {
        // When false, UpdateDestruction returns early, so props stay in place and the destroyed
        // count does not advance.
        this.isDestructible = isDestructible;
    }

    // Destroys props until the health phase reaches 50%.
    public void UpdateDestruction(float healthPhase)
    {
        // Also returns for an empty set, so the mapping below never runs with zero props.
        if (enabledPropSetIndex < 0 || destroyedPropCount >= enabledPropCount || enabledPropCount < 1)
        {
            // No set enabled or everything destroyed.
            return;
        }

        if (!isDestructible)
        {
            return;
        }

        // Map 100%-50% range to 0%-100%.
        healthPhase = Mathf.Clamp01(healthPhase / 0.5f);
        // Example with 4 props: healthPhase 0.8 becomes 1.6, clamped to 1, giving 0 props; 0.3
        // becomes 0.6, giving floor(0.4 * 5) = 2; 0.1 gives floor(0.8 * 5) = 4, all props; 0 gives
        // 5, clamped to 4.
        int expectedDestroyedPropCount = Mathf.Clamp(Mathf.FloorToInt(Mathf.Clamp01(1f - healthPhase) * (enabledPropCount + 1)), 0, enabledPropCount);

        if (expectedDestroyedPropCount > destroyedPropCount)
        {
            PropSet enabledPropSet = GetEnabledPropSet();
            if (enabledPropSet != null)
            {
                for (int i = destroyedPropCount; i < expectedDestroyedPropCount; ++i)
                {
                    // Destroy from the end of the array to the start.
                    int propCount = enabledPropSet.props.Length;
                    // i counts destroyed props, so i = 0 maps to the last prop; with 4 props the
                    // second prop destroyed is at index 2.
                    int propIndex = propCount - 1 - i;
                    if (propIndex >= 0 && propIndex < propCount)
                    {
                        ShowPropDestruction(enabledPropSet.props[propIndex]);
                    }
                }
            }
            // Updated even if the set lookup returned null, so the same props are not requested
            // again.
            destroyedPropCount = expectedDestroyedPropCount;
        }
    }

    public bool HasEnabledPropSet()
    {
        return enabledPropSetIndex >= 0 && enabledPropSetIndex < propSets.Length;
    }

    PropSet GetEnabledPropSet()
    {
        if (enabledPropSetIndex >= 0 && enabledPropSetIndex < propSets.Length)
        {
            return propSets[enabledPropSetIndex];
        }
        return null;
    }

    private void ShowPropDestruction(string propName)
    {
        StartCoroutine(PropFlyRoutine(propName, propDropDuration));
    }

    /// <summary>
    /// Keyed by bone name and filled the first time a prop flies, so its pre-flight pose is kept
    /// across repeated flights.
    /// </summary>
    private Dictionary<string, LocalPropTransform> originalPropTransforms = new Dictionary<string, LocalPropTransform>();

    // Instantly applies original props that might not be correct because of the fly route.
    public void RestoreAllOriginalPropTransforms()
    {
        if (boneAnimation != null && originalPropTransforms != null)
        {
            foreach (KeyValuePair<string, LocalPropTransform> kv in originalPropTransforms)
            {
                // Restores only local position and rotation; the bone's hidden or shown color is
                // left as it is.
                kv.Value.ApplyOn(boneAnimation.GetSpriteTransform(kv.Key));
            }
        }
    }

    private IEnumerator PropFlyRoutine(string propName, float duration)
    {
        Transform propTransform = boneAnimation.GetSpriteTransform(propName);
        if (propTransform != null)
        {
            if (flyingProps == null)
            {
                flyingProps = new HashSet<string>();
            }
            flyingProps.Add(propName);

            if (originalPropTransforms == null)
            {
                originalPropTransforms = new Dictionary<string, LocalPropTransform>();
            }

            // Only the first capture is kept, so a prop launched again mid-flight does not save
            // its displaced pose.
            if (!originalPropTransforms.ContainsKey(propName))
            {
                originalPropTransforms.Add(propName, new LocalPropTransform(propTransform));
            }

            Vector3 startPos = propTransform.position;
            Vector3 endPos = startPos;

            // Random offset between -max and +max.
            float horizontalMovement = propDropMaxHorizontalMovement * (Random.value - 0.5f) * 2f;
            endPos.x += horizontalMovement;
            Vector3 slugPos = this.transform.position;
            // The landing height is measured from this object's position, not from the prop's
            // start.
            endPos.y = slugPos.y + propDropBaseYOffset;

            Quaternion startRot = propTransform.rotation;
            float angleDelta = propDropMinRotation + Random.value * (propDropMaxRotation - propDropMinRotation);
            // Props moving right or straight down rotate by a negative angle, and props moving
            // left by a positive one.
            if (horizontalMovement >= 0)
            {
                angleDelta *= -1f;
            }

            // The arc height is 50% to 100% of propDropMaxHeightAdd.
            float height = propDropMaxHeightAdd * (0.5f + Random.value * 0.5f);

            SpawnPropDestroyEffect(startPos);

            float timer = 0f;
            while (timer <= duration)
            {
                // linear t from 0 to 1
                float t = timer / duration;

                // position interpolation
                Vector3 pos = Vector3.Lerp(startPos, endPos, t);
                // t(1 - t) peaks at 0.25 when t = 0.5, so doubling it lifts the midpoint by half
                // the height; for example, height 4 raises the middle of the path by 2.
                pos.y += t * (1f - t) * 2f * height;
                propTransform.position = pos;

                // rotation interpolation
                propTransform.rotation = startRot * Quaternion.Euler(0f, 0f, angleDelta * t);

                timer += Time.deltaTime;
                yield return null;
            }

            // The prop is hidden at the end rather than moved back, and keeps its landed transform
            // until RestoreAllOriginalPropTransforms.
            HideBone(propName, true);
            flyingProps.Remove(propName);
        }
    }

    private void SpawnPropDestroyEffect(Vector3 pos)
    {
        GameObject prefab = GameSettings.Instance().stageSettings.ridePropDestroyEffectPrefab;
        if (prefab != null)
        {
            GameObject.Instantiate(prefab, pos, Quaternion.identity);
        }
    }

    public void DeferredHideWithProps(Action onDone)
    {
        StartCoroutine(HideWithPropsRoutine(onDone));
    }

    private IEnumerator HideWithPropsRoutine(Action onDone)
    {
        List<BoneData> boneDataList = boneAnimation != null && boneAnimation.animationData != null ? boneAnimation.animationData.boneDataList : null;
        if (boneDataList != null)
        {
            for (int i = 0; i < boneDataList.Count; ++i)
            {
                string boneName = boneDataList[i].boneName;
                if (flyingProps == null || !flyingProps.Contains(boneName)) // Skip those that are flying
                {
                    HideBone(boneName, true);
                }
            }

            // Waits one drop duration so props in flight can land before onDone runs; without bone
            // data, onDone runs at once.
            if (propDropDuration > 0)
            {
                yield return new WaitForSeconds(propDropDuration);
            }
        }

        if (onDone != null)
        {
            onDone();
        }
    }

    /// <summary>
    /// Alpha 0 hides the bone and opaque white shows it again.
    /// </summary>
    private void HideBone(string boneName, bool hide)
    {
        Color color = hide ? InvisibleColor : Color.white;
        boneAnimation.SetBoneColor(boneName, color, 1f);
    }

    public void HideAllBones(bool hide)
    {
        List<BoneData> boneDataList = boneAnimation != null && boneAnimation.animationData != null ? boneAnimation.animationData.boneDataList : null;
        if (boneDataList != null)
        {
            for (int i = 0; i < boneDataList.Count; ++i)
            {
                HideBone(boneDataList[i].boneName, hide);
            }
        }
    }

    /// <summary>
    /// Snapshot of a transform's local position and rotation that ApplyOn writes back.
    /// </summary>
    private class LocalPropTransform
    {
        public Vector3 localPosition;
        public Quaternion localRotation;

        public LocalPropTransform(Transform tr)
        {
            this.localPosition = tr.localPosition;
            this.localRotation = tr.localRotation;
        }

        public void ApplyOn(Transform tr)
        {
            tr.localPosition = localPosition;
            tr.localRotation = localRotation;
        }
    }
}
}
