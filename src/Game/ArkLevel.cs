/*
 * Runs one ark level's scene object. A caller first passes in stats and a prize awarder through
 * Initialize. EnterView then shows the UI, reloads and refreshes every slot, and applies material
 * overrides; ExitView hides the UI again. Slot activation goes through ActivateArkSlot, which only
 * forwards requests to slots listed in arkSlots. Level-wide events go out through two static
 * actions, so subscribers hear them no matter which level raised them.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Seriously;

namespace Game
{
	public class ArkLevel : MonoBehaviour 
	{
		public ArkSlot[] arkSlots;
		public CanvasGroupToggler uiToggler;
		public Animator openAnimator;
		public ArkSlot cloverSlot;
		public ProgressIndicatorMesh progressIndicator;
		public MaterialReplacement[] materialReplacements;
		/// <summary>
		/// Both actions are static, so every ArkLevel instance shares them; subclasses raise them
		/// through OpenNextLevel and FinishLevel.
		/// </summary>
		public static System.Action onOpenNextLevel;
		public static System.Action onFinished;

		protected ArkLevelStats arkLevelStats;
		protected ArkPrizeAwarder prizeAwarder;

		[System.Serializable]
		public class MaterialReplacement
		{
			public Renderer targetRenderer;
			public Material material;
			
			public void UseReplacement()
			{
				UseMaterial(material);
			}
			
			public void UseMaterial(Material m)
			{
				if (targetRenderer != null && targetRenderer.sharedMaterial != null)
					targetRenderer.sharedMaterial.CopyPropertiesFromMaterial(m);
			}
		}
		
		private void OnEnable()
		{
		}
		
		private void OnDisable()
		{
		}
		
		private void UseReplacementMaterials()
		{
			for (int i = 0; i < materialReplacements.Length; i++)
				materialReplacements[i].UseReplacement();
		}

		public virtual void EnterView()
		{
			ShowUI();

			Reload();
			
			UseReplacementMaterials();
		}

		public virtual void ExitView()
		{
			HideUI();
		}

		protected void OpenNextLevel()
		{
			if (onOpenNextLevel != null)
				onOpenNextLevel();
		}

		protected void FinishLevel()
		{
			if (onFinished != null)
				onFinished();
		}

		protected void ShowUI()
		{
			if (uiToggler != null)
				uiToggler.SetVisible(true);
		}

		protected void HideUI()
		{
			if (uiToggler != null)
				uiToggler.SetVisible(false);
		}

		public virtual void Initialize(ArkLevelStats arkLevelStats, ArkPrizeAwarder prizeAwarder)
		{
			this.arkLevelStats = arkLevelStats;
			this.prizeAwarder = prizeAwarder;
			
			// Initialize resets the indicator to empty, and AnimateFullActivation later targets 1,
			// so progress runs from 0 to 1.
			progressIndicator.SetProgress(0.0f);
		}

		public virtual void InitOpenState(bool isOpen)
		{
			SetOpenAnimationState(isOpen);
		}

		protected void SetOpenAnimationState(bool isOpened)
		{
			if (openAnimator != null)
				openAnimator.SetBool("IsOpen", isOpened);
		}

		private void Reload()
		{
			for (int i = 0; i < arkSlots.Length; i++)
				arkSlots[i].Reload();
			
			Refresh(false);
		}

		private void Refresh(bool animateProgress)
		{
			for (int i = 0; i < arkSlots.Length; i++)
				arkSlots[i].Refresh();
		}

		public bool IsFullProgressReached()
		{
			return false;
		}

		public void AnimateFullActivation()
		{
			for (int i = 0; i < arkSlots.Length; i++)
				arkSlots[i].AnimateFullActivation();
			
			progressIndicator.SetTargetProgress(1f);
		}

		public void RefreshProgress()
		{
			Refresh(true);
		}

		private bool OwnsArkSlot(ArkSlot arkSlot)
		{
			if (arkSlot != null)
				for (int i = 0; i < arkSlots.Length; i++)
					if (arkSlot == arkSlots[i])
						return true;
			
			return false;
		}
		
		/// <summary>
		/// A slot that is not in arkSlots, including null, is never activated. Its onDone still
		/// runs, so a caller waiting on the callback does not stall, and the result is false. For
		/// an owned slot, the slot's own Activate decides both the callback and the result.
		/// </summary>
		public bool ActivateArkSlot(ArkSlot arkSlot, Action onDone)
		{
			if (!OwnsArkSlot(arkSlot))
			{
				if (onDone != null)
					onDone();

				return false;
			}

			return arkSlot.Activate(onDone);
		}
	}
}
