using UnityEngine;

namespace Game
{
	/// <summary>
	/// A mesh that fills with progress from 0 to 1; a target progress is reached at fillSpeed per
	/// second.
	/// </summary>
	public class ProgressIndicatorMesh : MonoBehaviour
	{
		private static readonly string progressProperty = "_Progress";

		public Renderer meshRenderer;
		public float fillSpeed = 1f;

		private float progress;
		private float targetProgress;

		public void SetProgress(float progress)
		{
			this.progress = targetProgress = Mathf.Clamp01(progress);
			ApplyProgress();
		}

		public void SetTargetProgress(float targetProgress)
		{
			this.targetProgress = Mathf.Clamp01(targetProgress);
		}

		void Update()
		{
			if (progress != targetProgress)
			{
				progress = Mathf.MoveTowards(progress, targetProgress, fillSpeed * Time.deltaTime);
				ApplyProgress();
			}
		}

		private void ApplyProgress()
		{
			meshRenderer.material.SetFloat(progressProperty, progress);
		}
	}
}
