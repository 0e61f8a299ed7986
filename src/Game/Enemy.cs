using UnityEngine;

namespace Game
{
	/// <summary>
	/// One enemy of an encounter: its health, and its visual, an object under the encounter's
	/// parent with an animator for its states. onDeath fires once, when the health reaches zero.
	/// </summary>
	public class Enemy
	{
		public static System.Action<Enemy> onDeath;

		public EnemyType Type { get; private set; }
		public bool hasOrbstoneVisual;

		double startHealth;
		double maxHealth;
		double health;
		bool isDead;

		GameObject visual;
		Animator animator;

		public double MaxHealth { get { return maxHealth; } }
		public double Health { get { return health; } }
		public bool IsAlive { get { return health > 0; } }
		public Vector2 relativeSize { get { return Type.relativeSize; } }

		public Enemy(EnemyType type, StageStats stageStats, double startHealth, double maxHealth, bool isBoss, bool isKing)
		{
			this.Type = type;
			this.startHealth = startHealth;
			this.maxHealth = maxHealth;
			Reset();
		}

		public void Reset()
		{
			health = startHealth;
			isDead = false;
		}

		/// <summary>
		/// A new health for both start and max, as full.
		/// </summary>
		public void ReInitHealth(double enemyHealth)
		{
			startHealth = enemyHealth;
			maxHealth = enemyHealth;
			health = enemyHealth;
		}

		public void Spawn(Transform parent, Vector3 offset)
		{
			Remove();
			visual = new GameObject(Type.id);
			visual.transform.SetParent(parent, false);
			visual.transform.localPosition = offset;
			animator = visual.AddComponent<Animator>();
		}

		public void StartEncounter()
		{
			PlayIdleState();
		}

		public void Remove()
		{
			if (visual != null)
			{
				Object.Destroy(visual);
				visual = null;
				animator = null;
			}
		}

		/// <summary>
		/// Deals at most the health left and returns what was dealt; the hit that empties the
		/// health raises onDeath.
		/// </summary>
		public double DoDamage(double damage, bool isContinuous = false)
		{
			if (!IsAlive || damage <= 0)
			{
				return 0;
			}

			double dealt = System.Math.Min(damage, health);
			health -= dealt;
			if (!isContinuous)
			{
				MakeFlinch(dealt);
			}

			if (!IsAlive && !isDead)
			{
				isDead = true;
				if (animator != null)
				{
					animator.SetTrigger("Die");
				}
				if (onDeath != null)
				{
					onDeath(this);
				}
			}
			return dealt;
		}

		public void MakeFlinch(double damage)
		{
			if (animator != null && IsAlive)
			{
				animator.SetTrigger("Hit");
			}
		}

		/// <summary>
		/// Plays the named state on the enemy's animator; an empty name plays nothing.
		/// </summary>
		public void SetOverrideAnimatorState(string animatorStateName)
		{
			if (animator != null && !string.IsNullOrEmpty(animatorStateName))
			{
				animator.Play(animatorStateName);
			}
		}

		public void PlayIdleState()
		{
			if (animator != null)
			{
				animator.Play("Idle");
			}
		}
	}
}
