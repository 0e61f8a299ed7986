/*
 * Covers every part of a frame rectangle that no target rectangle covers with pooled RectTransform
 * pieces, leaving the targets as holes. CreateFill cuts the frame into horizontal bands at each
 * target's top and bottom edge. CreateHorizontalRowFill then cuts each band at the side edges of
 * the targets crossing it and places a piece on each cell that no target contains. Pieces are
 * taken from the front of the pool on each call, because usedFillRectCount restarts at zero, and
 * pieces left unused are hidden at the end.
 */
namespace Game {
    using UnityEngine;
    using System.Collections.Generic;

    public class RectInverseFiller : MonoBehaviour {
        const int DEFAULT_CAPACITY = 5;
        /// <summary>
        /// Coordinates closer than this are merged, so touching or nearly aligned edges do not
        /// produce zero-size bands or cells.
        /// </summary>
        const float DUPLICATE_THRESHOLD = 0.0001f;

        public RectTransform fillRectPoolParent;
        public RectTransform fillEdgeRect;
        List<RectTransform> fillRectPool;
        int usedFillRectCount;

        void Awake() {
            this.InitFillRectPool();
        }
        void InitFillRectPool() {
            if (this.fillRectPool == null) {
                // The list's starting capacity is at least DEFAULT_CAPACITY, even when the parent
                // has fewer children.
                int capacity = Mathf.Max(this.fillRectPoolParent.childCount, DEFAULT_CAPACITY);
                this.fillRectPool = new List<RectTransform>(capacity);
            }
            else {
                this.fillRectPool.Clear();
            }

            for (int i = 0; i < this.fillRectPoolParent.childCount; i++) {
                RectTransform child = this.fillRectPoolParent.GetChild(i).GetComponent<RectTransform>();
                if (child != null) {
                    this.fillRectPool.Add(child);
                }
            }
        }
        /// <summary>
        /// restrictToAmount limits the targets to the first N entries. Each Rect treats
        /// localPosition as the centre and rect.size as the size, so targets must share the space
        /// the pieces are positioned in.
        /// </summary>
        public void CreateFill(List<RectTransform> targetRects, int restrictToAmount = int.MaxValue) {
            if (targetRects != null) {
                List<Rect> rects = new List<Rect>();
                int iLimit = Mathf.Min(targetRects.Count, restrictToAmount);
                for (int i = 0; i < iLimit; ++i) {
                    Vector2 center =  targetRects[i].localPosition;
                    Vector2 size = targetRects[i].rect.size;
                    rects.Add(new Rect(center - size * 0.5f, size));
                }
                this.CreateFill(rects);
            }
        }
        public void CreateFill(List<Rect> targetRects) {
            this.usedFillRectCount = 0;

            // The frame is read in fillEdgeRect's own rect space, and its limits bound every band
            // and cell.
            Rect fillEdgeRect = this.fillEdgeRect.rect;
            float xMin = fillEdgeRect.xMin;
            float xMax = fillEdgeRect.xMax;
            float yMin = fillEdgeRect.yMin;
            float yMax = fillEdgeRect.yMax;

            // Despite its name, this list holds y values: the frame's bottom and top, plus each
            // target edge strictly inside them. Edges on or beyond the frame are left out because
            // the frame limits already bound the bands.
            List<float> xCoordinates = new List<float>();
            xCoordinates.Add(yMax);
            xCoordinates.Add(yMin);
            for (int i = 0; i < targetRects.Count; ++i) {
                float coordinate = targetRects[i].yMin;
                if (yMin < coordinate && coordinate < yMax) {
                    xCoordinates.Add(coordinate);
                }
                coordinate = targetRects[i].yMax;
                if (yMin < coordinate && coordinate < yMax) {
                    xCoordinates.Add(coordinate);
                }
            }
            xCoordinates.Sort();
            // Walks backwards so RemoveAt does not shift entries still to be visited. A value
            // within DUPLICATE_THRESHOLD of its lower neighbour is dropped.
            for (int i = xCoordinates.Count - 1; i >= 1; --i) {
                if (Mathf.Abs(xCoordinates[i] - xCoordinates[i-1]) < DUPLICATE_THRESHOLD) {
                    xCoordinates.RemoveAt(i);
                }
            }
            // Example: a frame spanning -100..100 on both axes and one target spanning x -20..20,
            // y -10..10 give cuts at -100, -10, 10 and 100. The two outer bands get one full-width
            // piece each, and the middle band gets pieces at x -100..-20 and 20..100, four in all.
            for (int i = 0; i < xCoordinates.Count-1; ++i) {
                this.CreateHorizontalRowFill(targetRects, xMin, xMax, xCoordinates[i], xCoordinates[i + 1]);
            }

            // Pieces used by an earlier call but not by this one are hidden.
            for (int i = this.usedFillRectCount; i < this.fillRectPool.Count; ++i) {
                this.fillRectPool[i].gameObject.SetActiveChecked(false);
            }
        }
        void CreateHorizontalRowFill(List<Rect> targetRects, float xMin, float xMax, float yMin, float yMax) {
            // No target edge lies strictly between two adjacent cuts, so testing at the band's
            // middle height picks exactly the targets that span the whole band.
            float yCoordinate = 0.5f*(yMin + yMax);
            List<Rect> rectsOnYCoordinate = this.GetRectsOnYCoordinate(targetRects, yCoordinate);
            List<float> yCoordinates = new List<float>();
            yCoordinates.Add(xMin);
            yCoordinates.Add(xMax);
            for (int i = 0; i < rectsOnYCoordinate.Count; ++i) {
                float coordinate = rectsOnYCoordinate[i].xMin;
                if (xMin < coordinate && coordinate < xMax) {
                    yCoordinates.Add(coordinate);
                }
                coordinate = rectsOnYCoordinate[i].xMax;
                if (xMin < coordinate && coordinate < xMax) {
                    yCoordinates.Add(coordinate);
                }
            }
            yCoordinates.Sort();
            for (int i = yCoordinates.Count - 1; i >= 1; --i) {
                if (Mathf.Abs(yCoordinates[i] - yCoordinates[i - 1]) < DUPLICATE_THRESHOLD) {
                    yCoordinates.RemoveAt(i);
                }
            }
            // Each cell is tested at its midpoint. A cell inside a target is skipped; any other
            // cell becomes a piece as wide as the cell and as tall as the band.
            for (int i = 0; i < yCoordinates.Count-1; ++i) {
                float xCoordinate = 0.5f*(yCoordinates[i] + yCoordinates[i+1]);
                Vector2 point = new Vector2(xCoordinate, yCoordinate);
                int containingRectIndex = this.GetContainingRectIndex(rectsOnYCoordinate, point);
                if (containingRectIndex < 0) {
                    Vector2 size = new Vector2(
                        yCoordinates[i + 1] - yCoordinates[i],
                        yMax - yMin
                    );
                    Rect fillRect = new Rect(
                        point - size * 0.5f,
                        size
                    );
                    this.UseFillRect(fillRect);
                }
            }
        }
        /// <summary>
        /// Comparisons are strict, so a target with an edge exactly at y is excluded.
        /// </summary>
        List<Rect> GetRectsOnYCoordinate(List<Rect> rects, float y) {
            List<Rect> rectsOnYCoordinate = new List<Rect>();
            if (rects != null) {
                for (int i = 0; i < rects.Count; ++i) {
                    if (rects[i].yMin < y) {
                        if (y < rects[i].yMax) {
                            rectsOnYCoordinate.Add(rects[i]);
                        }
                    }
                }
            }
            return rectsOnYCoordinate;
        }
        int GetContainingRectIndex(List<Rect> rects, Vector2 point) {
            if (rects != null) {
                for (int i = 0; i < rects.Count; ++i) {
                    if (rects[i].Contains(point)) {
                        return i;
                    }
                }
            }
            return -1;
        }
        void UseFillRect(Rect rect) {
            if (this.fillRectPool == null) {
                this.InitFillRectPool();
            }

            // With an empty pool there is nothing to clone, so the piece is skipped and
            // usedFillRectCount does not advance.
            if (this.fillRectPool.Count == 0) {
                Debug.LogError("Empty fill rect pool (at least one required) for RectInverseFiller!");
                return;
            }

            // Clones the first pool entry under the same parent, keeping local layout, until the
            // needed index exists.
            while (this.usedFillRectCount >= this.fillRectPool.Count) {
                GameObject fillEdgeRectCopy = GameObject.Instantiate(this.fillRectPool[0].gameObject);
                RectTransform fillEdgeRect = fillEdgeRectCopy.GetComponent<RectTransform>();
                fillEdgeRect.SetParent(this.fillRectPool[0].parent, worldPositionStays: false);
                this.fillRectPool.Add(fillEdgeRect);
            }

            RectTransform fill = this.fillRectPool[this.usedFillRectCount];
            fill.localPosition = rect.center;
            fill.sizeDelta = rect.size;
            fill.gameObject.SetActiveChecked(true);
            ++this.usedFillRectCount;
        }
    }
}
