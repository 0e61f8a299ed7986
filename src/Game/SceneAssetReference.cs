using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;
#endif


namespace Game
{
	[System.Serializable] 
	public class SceneAssetReference : ISerializationCallbackReceiver
	{
		public Object scene;
		public string sceneName;

		public string SceneName
		{
			get {
				return sceneName;
			}
		}

		public void OnBeforeSerialize()
		{
			if (scene != null)
			{
				sceneName = scene.name;
			}
		}

		public void OnAfterDeserialize()
		{
	
		}

	}
}
