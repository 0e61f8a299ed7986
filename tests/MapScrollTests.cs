using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class MapScrollTests : EngineTest
	{
		[Fact]
		public void SelectingANodeScrollsItToTheFocus()
		{
			var map = new GameObject("Map");
			var scroller = new GameObject("Scroller").AddComponent<MapScroller>();
			scroller.mapTransform = map.transform;
			scroller.mapScrollAnimationCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			var node = new GameObject("Node").AddComponent<MapLocationNode>();
			node.transform.SetParent(map.transform);
			node.transform.position = new Vector3(5f, 2f, 3f);
			node.cameraTargetTransform = node.transform;

			MapLocationNode.onSelected(node);
			for (int i = 0; i < 20; i++) { Host.Frame(0.1f); }

			// The map moved so that the node stands at the focus; the height is never scrolled.
			Assert.Equal(new Vector3(0f, 2f, 0f), node.transform.position);
		}
	}
}
