/*
 * Drives one hero visual's Animator between an idle state and an attack state, and turns attack
 * beats into a projectile, an impact effect, a local effect and sounds. Spawn instantiates the
 * prefab under a parent and makes sure it has this component. It then runs Init, which builds the
 * state table once and starts idle. AnimateAttack stores a callback that Attack fires later: when
 * the thrown projectile ends, or at once when no projectile is thrown. Forced idle makes
 * AnimateAttack refuse until EndForcedIdle. One target point from EnemyTargetArea, drawn at Init
 * and again after every Attack, aims the projectile, the impact effect and the local effect's
 * rotation.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	public class HeroEvolutionStageVisual : MonoBehaviour
	{
		/// <summary>
		/// Settings for the thrown projectile. It starts at sourceNode, or at this object's
		/// position when sourceNode is unset, plus a world-space offset, and flyTime and
		/// disableTime go straight to BattleProjectiles.Throw.
		/// </summary>
		[Serializable]
		public class Projectile
		{
			public TweenPosition prefab;
			public Transform sourceNode;
			public Vector3 sourcePositionGlobalOffset;
			public float flyTime = 0.5f;
			public float disableTime = 1f;
		}

		public GameObject localAttackEffectPrefab;

		public Transform localAttackEffectParentNode;

		public bool isLocalAttackEffectRotatedToEnemy;

		/// <summary>
		/// Number of Attack_N animator states to pick from at random; 1 or less plays only
		/// "Attack_1". It is read only when the state table is first built.
		/// </summary>
		public int attackAnimationCount = 1;

		public Projectile projectile;

		public AudioClipWithProperties[] sfxAttack;

		public AudioClipWithProperties sfxSwitchOverride;

		public GameObject impactEffectPrefab;

		public enum AnimStateId
		{
			Idle,
			Attack
		}

		public class AnimState
		{
			public string animatorStateName;
			public string[] optionalAnimatorStateNames;
		}

		/// <summary>
		/// Hashes the enum by its integer value for the state dictionary.
		/// </summary>
		public class AnimStateIdEqualityAsIntComparer : IEqualityComparer<AnimStateId>
		{
			public bool Equals(AnimStateId a, AnimStateId b)
			{
				return a == b;
			}

			public int GetHashCode(AnimStateId key)
			{
				return (int)key;
			}
		}

		/// <summary>
		/// Built only once by InitStates, so a later change to attackAnimationCount does not alter
		/// it.
		/// </summary>
		private Dictionary<AnimStateId, AnimState> animatorStates;

		private bool isForcedIdling;

		private Animator heroAnimator;

		private Action onAnimAttackTrigger;

		/// <summary>
		/// Aim point shared by ThrowProjectile, Attack and SpawnLocalAttackEffect; it is re-drawn
		/// at the end of every Attack.
		/// </summary>
		private Vector3 targetEnemyPosition;

		private static AnimStateIdEqualityAsIntComparer animStateIdEqualityAsIntComparer = new AnimStateIdEqualityAsIntComparer();

		public static HeroEvolutionStageVisual Spawn(GameObject visualPrefab, Transform parent)
		{
			// Placed at the parent's position, or at the origin without a parent, then reparented
			// with a zero local offset.
			GameObject visualObject = (GameObject)UnityEngine.Object.Instantiate(visualPrefab, (!(parent != null)) ? Vector3.zero : parent.position, Quaternion.identity);
			visualObject.transform.parent = parent;
			visualObject.transform.localPosition = Vector3.zero;
			HeroEvolutionStageVisual heroEvolutionStageVisual = visualObject.GetComponent<HeroEvolutionStageVisual>();
			// A prefab without this component gets one that has a single attack animation.
			if (heroEvolutionStageVisual == null) {
				heroEvolutionStageVisual = visualObject.AddComponent<HeroEvolutionStageVisual>();
				heroEvolutionStageVisual.attackAnimationCount = 1;
			}
			heroEvolutionStageVisual.Init();
			return heroEvolutionStageVisual;
		}

		private void Init()
		{
			isForcedIdling = false;
			heroAnimator = GetComponent<Animator>();
			onAnimAttackTrigger = null;
			targetEnemyPosition = EnemyTargetArea.GetRandomPoint();
			InitStates();
			PlayState(AnimStateId.Idle);
		}

		private void InitStates()
		{
			if (animatorStates == null)
			{
				Dictionary<AnimStateId, AnimState> states = new Dictionary<AnimStateId, AnimState>(animStateIdEqualityAsIntComparer);
				states.Add(AnimStateId.Idle, new AnimState
				{
					animatorStateName = "Idle",
					optionalAnimatorStateNames = null
				});
				AnimState animState = new AnimState
				{
					animatorStateName = "Attack_1"
				};
				// Example: a count of 3 gives the names Attack_1, Attack_2 and Attack_3, and
				// PlayState picks among them at random.
				if (attackAnimationCount > 1)
				{
					animState.optionalAnimatorStateNames = new string[attackAnimationCount];
					for (int i = 0; i < attackAnimationCount; i++)
					{
						animState.optionalAnimatorStateNames[i] = "Attack_" + (i + 1);
					}
				}
				else
				{
					animState.optionalAnimatorStateNames = null;
				}
				states.Add(AnimStateId.Attack, animState);
				animatorStates = states;
			}
		}

		/// <summary>
		/// Drops a pending callback without invoking it.
		/// </summary>
		private void OnDisable()
		{
			onAnimAttackTrigger = null;
		}

		private int GetPrefixedAnimatorStateCount(Animator targetAnimator, string prefix)
		{
			if (targetAnimator == null)
			{
				return 0;
			}
			return 0;
		}

		private AnimState GetState(AnimStateId id)
		{
			return animatorStates[id];
		}

		private void PlayState(AnimStateId id)
		{
			AnimState state = GetState(id);
			if (heroAnimator != null)
			{
				if (state.optionalAnimatorStateNames == null)
				{
					heroAnimator.Play(state.animatorStateName);
				}
				else
				{
					// The integer Random.Range excludes its upper bound, so any index from 0 to
					// Length-1 can be picked.
					heroAnimator.Play(state.optionalAnimatorStateNames[UnityEngine.Random.Range(0, state.optionalAnimatorStateNames.Length)]);
				}
			}
		}

		private bool IsPlayingState(AnimStateId id)
		{
			AnimState state = GetState(id);
			if (heroAnimator != null)
			{
				// Only layer 0 is checked; without an Animator the result is false.
				AnimatorStateInfo currentAnimatorStateInfo = heroAnimator.GetCurrentAnimatorStateInfo(0);
				if (state.optionalAnimatorStateNames == null)
				{
					return currentAnimatorStateInfo.IsName(state.animatorStateName);
				}
				for (int i = 0; i < state.optionalAnimatorStateNames.Length; i++)
				{
					if (currentAnimatorStateInfo.IsName(state.optionalAnimatorStateNames[i]))
					{
						return true;
					}
				}
			}
			return false;
		}

		public bool AnimateAttack(Action onAnimAttack)
		{
			if (!isForcedIdling)
			{
				// A callback still pending from an earlier attack fires before it is replaced, so
				// it is never silently lost.
				UseAnimAttackTrigger();
				onAnimAttackTrigger = onAnimAttack;
				PlayState(AnimStateId.Attack);
				return true;
			}
			return false;
		}

		public void SetForcedIdle()
		{
			// Idle is not restarted if it is already playing.
			if (!IsPlayingState(AnimStateId.Idle))
			{
				PlayState(AnimStateId.Idle);
			}
			isForcedIdling = true;
		}

		public void EndForcedIdle()
		{
			isForcedIdling = false;
			PlayState(AnimStateId.Idle);
		}

		public void SetIdleActiveState(bool isActive)
		{
			if (heroAnimator != null)
			{
				heroAnimator.SetBool("IsActive", isActive);
			}
		}

		public void SetAnimatorPaused(bool isPaused)
		{
			if (heroAnimator != null)
			{
				heroAnimator.speed = (isPaused ? 0f : 1f);
			}
		}

		private void UseAnimAttackTrigger()
		{
			if (onAnimAttackTrigger != null)
			{
				onAnimAttackTrigger();
				onAnimAttackTrigger = null;
			}
		}

		private void SpawnLocalAttackEffect()
		{
			if (localAttackEffectPrefab != null && localAttackEffectParentNode != null)
			{
				GameObject effectObject = UnityEngine.Object.Instantiate(localAttackEffectPrefab);
				effectObject.transform.parent = localAttackEffectParentNode;
				effectObject.transform.localPosition = Vector3.zero;
				if (isLocalAttackEffectRotatedToEnemy)
				{
					Vector3 position = localAttackEffectParentNode.position;
					Vector3 toEnemy = targetEnemyPosition - position;
					// Vector2.Angle uses only the XY part of the direction and returns an unsigned
					// angle from 0 to 180 degrees.
					float angle = Vector2.Angle(Vector2.up, toEnemy);
					effectObject.transform.localRotation = Quaternion.Euler(0f, 0f, angle);
				}
				else
				{
					effectObject.transform.localRotation = Quaternion.identity;
				}
			}
		}

		private bool ThrowProjectile()
		{
			if (projectile != null && projectile.prefab != null)
			{
				Vector3 sourcePosition = (!(projectile.sourceNode != null)) ? base.transform.position : projectile.sourceNode.position;
				sourcePosition += projectile.sourcePositionGlobalOffset;
				// Copied for onEnd because Attack re-draws targetEnemyPosition right after Throw
				// returns, before the projectile lands.
				Vector3 impactPosition = targetEnemyPosition;
				Action onEnd = delegate
				{
					UseAnimAttackTrigger();
					if (impactEffectPrefab != null)
					{
						BattleProjectiles.CreateImpactEffect(impactEffectPrefab, impactPosition);
					}
				};
				return BattleProjectiles.Throw(projectile.prefab, projectile.flyTime, projectile.disableTime, sourcePosition, targetEnemyPosition, onEnd);
			}
			return false;
		}

		public void Attack()
		{
			// Without a projectile, or when Throw returns false, the callback and impact happen
			// immediately at the current target.
			if (!ThrowProjectile())
			{
				UseAnimAttackTrigger();
				if (impactEffectPrefab != null)
				{
					BattleProjectiles.CreateImpactEffect(impactEffectPrefab, targetEnemyPosition);
				}
			}
			targetEnemyPosition = EnemyTargetArea.GetRandomPoint();
		}

		public void AttackEffect()
		{
			SpawnLocalAttackEffect();
		}

		public void AttackSFX(int index)
		{
			if (sfxAttack != null && sfxAttack.Length > 0)
			{
				// Example: with 3 clips, index 5 plays clip 2 and index -1 plays clip 0.
				int clampedIndex = Mathf.Clamp(index, 0, sfxAttack.Length - 1);
				AudioPlayer.PlayAudioWithProperties(sfxAttack[clampedIndex]);
			}
		}
	}
}
