using UnityEngine;

namespace Game
{
	/// <summary>
	/// Starts the particle systems under it.
	/// </summary>
	public class ParticleSystemActivator : MonoBehaviour
	{
		public void ActivateSystems()
		{
			foreach (ParticleSystem system in GetComponentsInChildren<ParticleSystem>(true))
			{
				system.gameObject.SetActive(true);
				system.Play();
			}
		}
	}
}
