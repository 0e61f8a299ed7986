namespace Game
{
	/// <summary>
	/// Receives an object that is loaded asynchronously; AsyncLoadedObject handles share it.
	/// </summary>
	public class AsyncObjectLoader<T> where T : class
	{
		private T loadedObject;

		public void MakeLoaded(T loadedObject)
		{
			this.loadedObject = loadedObject;
		}
	}
}
