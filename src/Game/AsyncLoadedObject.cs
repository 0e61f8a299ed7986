namespace Game
{
	/// <summary>
	/// A handle to an object that an AsyncObjectLoader loads.
	/// </summary>
	public class AsyncLoadedObject<T> where T : class
	{
		private readonly AsyncObjectLoader<T> loader;

		public AsyncLoadedObject(AsyncObjectLoader<T> loader)
		{
			this.loader = loader;
		}
	}
}
