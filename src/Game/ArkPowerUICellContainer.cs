/*
 * Builds one cell per ark power, grouped into one root object for each PowerColor value under
 * containerRect. Each cell is stacked downward inside the root for its color. Every root is sized
 * to the tallest color column, and ShowColorCells keeps only one root active; Green is shown after
 * spawning. Cells are refreshed on enable and whenever power selection changes or skill effects
 * are recalculated.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


namespace Game
{
	public class ArkPowerUICellContainer : MonoBehaviour
	{
		public GameObject cellPrefab;
		public RectTransform containerRect;

		public GameObject colorCellRootPrefab;

		/// <summary>
		/// Parallel to the list given to SpawnStatsCells, so index i holds the cell for
		/// arkPowers[i]. It stays null until Start runs.
		/// </summary>
		private ArkPowerUICell[] cells;

		private Dictionary<PowerColor, ColorCellRoot> colorCellRoots;

		/// <summary>
		/// On the first activation Unity runs Start after OnEnable, so the first RefreshCells finds
		/// no cells and does nothing. Each cell refreshes itself in Init.
		/// </summary>
		void Start ()
		{
			var arkPowers = LocalPlayer.data.arkPowers;
			SpawnStatsCells(arkPowers.GetAllPowers());
		}

		void OnDestroy ()
		{
		}

		void OnEnable ()
		{
			ArkPowers.onPowerSelectionChanged += OnArkPowerSelectionChanged;
			AbilityAccumulator.onSkillEffectsRecalculated += OnSkillEffectsRecalculated;
			RefreshCells ();
		}

		void OnDisable ()
		{
			ArkPowers.onPowerSelectionChanged -= OnArkPowerSelectionChanged;
			AbilityAccumulator.onSkillEffectsRecalculated -= OnSkillEffectsRecalculated;
		}

		void RefreshCells ()
		{
			if (this.cells != null)
				for (int i = 0; i < this.cells.Length; i++)
					this.cells [i].RefreshContent ();
		}

		public void SpawnStatsCells (List<ArkPower> arkPowers)
		{
			//Cell height
			RectTransform presetRect = this.cellPrefab.GetComponent<RectTransform> ();
			// The row spacing comes from the prefab's own height, so every cell is assumed to be
			// this tall.
			float cellHeight = presetRect.sizeDelta.y;

			//Cells
			this.cells = new ArkPowerUICell[arkPowers.Count];

			// One root is created for every value of the PowerColor enum, including colors that
			// have no powers.
			this.colorCellRoots = new Dictionary<PowerColor, ColorCellRoot> ();

			var powerColors = Enum.GetValues(typeof(PowerColor));
			foreach (var item in powerColors)
			{
				PowerColor powerColor = (PowerColor)item;
				var newRootObject = GameObject.Instantiate(this.colorCellRootPrefab);
				newRootObject.transform.SetParent (this.containerRect.transform, false);
				newRootObject.transform.localPosition = Vector3.zero;

				ColorCellRoot colorCellRoot = new ColorCellRoot();
				colorCellRoot.rootObject = newRootObject;
				colorCellRoot.cellCount = 0;

				this.colorCellRoots.Add(powerColor, colorCellRoot);
            }

            int maxCellCount = 0;

            for (int i = 0; i < arkPowers.Count; i++)
            {
                var arkPower = arkPowers[i];
				PowerColor powerColor = arkPower.Stats.powerColor;
				// Each power's color must be a defined PowerColor value, or this lookup throws
				// KeyNotFoundException.
				ColorCellRoot colorCellRoot = this.colorCellRoots[powerColor];

				var spawnedCell = ArkPowerUICell.Spawn (this.cellPrefab, powerColor, arkPower, colorCellRoot.rootObject.transform);
				RectTransform cellRect = spawnedCell.GetComponent<RectTransform>();
				// The n-th cell of a color sits at y = -n * cellHeight. Example: with cellHeight
				// 100, the third green cell (cellCount 2) is placed at y -200.
				cellRect.anchoredPosition3D = new Vector3(0f, colorCellRoot.cellCount * cellHeight * -1f, 0f);

				this.cells [i] = spawnedCell;

				//Container rect. Has to be resized every run, as it gets its size from the pre-existing cells.
				colorCellRoot.cellCount++;
                // This uses maxCellCount from before the current cell is counted. The size after
                // the loop supersedes it.
                containerRect.sizeDelta = new Vector2(containerRect.sizeDelta.x, cellHeight * maxCellCount);

				if (colorCellRoot.cellCount > maxCellCount)
					maxCellCount = colorCellRoot.cellCount;
            }

            //Resize everything
            Vector2 newSize = new Vector2(containerRect.sizeDelta.x, cellHeight * maxCellCount);
            foreach (var item in powerColors) {
                PowerColor powerColor = (PowerColor)item;
                RectTransform cellRootRect = this.colorCellRoots[powerColor].rootObject.GetComponent<RectTransform>();

                cellRootRect.sizeDelta = newSize;
                cellRootRect.anchoredPosition3D = Vector3.zero;
            }

            containerRect.sizeDelta = newSize;

            // Green is shown first, matching the tab that ArkPowersPanel selects in Awake.
            ShowColorCells(PowerColor.Green);
		}
        /// <summary>
        /// Does nothing before the roots exist. Afterwards exactly one color root is active.
        /// </summary>
        public void ShowColorCells (PowerColor powerColor) {
            if (this.colorCellRoots != null) {
                var powerColors = Enum.GetValues(typeof(PowerColor));
                foreach (var item in powerColors) {
                    PowerColor targetPowerColor = (PowerColor)item;
                    bool shouldShow = targetPowerColor == powerColor;
                    this.colorCellRoots[targetPowerColor].rootObject.SetActiveChecked(shouldShow);
				}
            }
		}

        /// <summary>
        /// A linear scan that returns a new list each call. The list is empty before cells are
        /// spawned.
        /// </summary>
        public List<ArkPowerUICell> GetColorCells (PowerColor powerColor) {
			List<ArkPowerUICell> resultList = new List<ArkPowerUICell>();
            if (this.cells != null)
                for (int i = 0; i < this.cells.Length; i++) {
					if (this.cells [i].powerColor == powerColor)
						resultList.Add(this.cells [i]);
				}
			
			return resultList;
        }

		private void OnArkPowerSelectionChanged ()
		{
			RefreshCells ();
		}
        void OnSkillEffectsRecalculated () {
            RefreshCells();
        }

		/// <summary>
		/// cellCount is the number of cells placed under this root so far. It also gives the row
		/// index for the next cell.
		/// </summary>
		public class ColorCellRoot {
			public GameObject rootObject;
			public int cellCount;
		}

	}
}
