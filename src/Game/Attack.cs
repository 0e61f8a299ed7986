/*
 * Carries one hit's damage, kind and screen data from the attack code to its listeners; IsTap
 * counts both manual and automatic taps as taps, and a new Attack defaults to Normal with zero
 * damage.
 */
using UnityEngine;

namespace Game
{
	public class Attack
	{
		public enum Type
		{
			Normal = 0,
			Tap,
			AutoTap,
			Huge,
			Continuous
		}

		public double damage;
		public bool isCritical;
		public bool isColorPowerAttack;
		public Attack.Type type;
		public Vector2 screenPosition;
		public float delay;

		public Attack() {
			damage = 0.0;
			type = Attack.Type.Normal;
		}
		public Attack(double damage, Attack.Type type = Attack.Type.Normal, bool isColorPowerAttack = false) {
			this.damage = damage;
			this.type = type;
			this.isColorPowerAttack = isColorPowerAttack;
		}

		public bool IsTap
		{
			get {
				return (type == Attack.Type.Tap || type == Attack.Type.AutoTap);
			}
		}
	}
}
