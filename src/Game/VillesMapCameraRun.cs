/*
 * Fires the animator's "Start" trigger to play the camera run.
 */
using UnityEngine;

namespace Game
{
	public class VillesMapCameraRun : MonoBehaviour 
	{
		public Animator animator;

		public void StartAnimation()
		{
			animator.SetTrigger("Start");
		}
	}
}
