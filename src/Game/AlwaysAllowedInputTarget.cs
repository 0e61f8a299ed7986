using UnityEngine;

namespace Game
{
	/// <summary>
	/// While enabled, its object takes input whatever exclusive target the input filter has.
	/// </summary>
	public class AlwaysAllowedInputTarget : MonoBehaviour
	{
		void OnEnable()
		{
			CustomInputFilter.AddAllowedInputTarget(gameObject);
		}

		void OnDisable()
		{
			CustomInputFilter.RemoveAllowedInputTarget(gameObject);
		}
	}
}
