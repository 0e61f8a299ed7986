using System;

namespace Game
{
	/// <summary>
	/// A fetch of the friends' scores in one map location. No score service is reachable from
	/// this build, so a fetch ends as soon as it starts, with no scores.
	/// </summary>
	public class MapLocationScoreFetch
	{
		public static Action<MapLocationScoreFetch> onFetchStart;
		public static Action<MapLocationScoreFetch> onFetchEnd;

		public MapLocationId mapLocationId { get; private set; }
		public bool isFetching { get; private set; }

		public MapLocationScoreFetch(MapLocationId mapLocationId)
		{
			this.mapLocationId = mapLocationId;
		}

		public void Start()
		{
			isFetching = true;
			if (onFetchStart != null)
			{
				onFetchStart(this);
			}
			isFetching = false;
			if (onFetchEnd != null)
			{
				onFetchEnd(this);
			}
		}
	}
}
