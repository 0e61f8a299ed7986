/*
 * Asset lookup and validation helpers: single lookups build a fresh named placeholder rather than
 * loading anything, pattern lookups return no results, and the scene and localization checks log
 * an error on failure.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	public static class AssetUtils
	{
		/// <summary>
		/// No art files ship with the game here: every asked asset is a blank placeholder of the
		/// asked type that carries the asked name.
		/// </summary>
		public static T FindAsset<T>(string assetName, string searchPath) where T : UnityEngine.Object
		{
			// ScriptableObject types must be created through CreateInstance; any other type is
			// built by its constructor, including a non-public one.
			T asset = typeof(ScriptableObject).IsAssignableFrom(typeof(T)) ? (T)(UnityEngine.Object)ScriptableObject.CreateInstance(typeof(T)) : (T)Activator.CreateInstance(typeof(T), true);
			asset.name = assetName;
			return asset;
		}

		public static Sprite FindSpriteAsset(string spriteName, string searchPath)
		{
			return FindAsset<Sprite>(spriteName, searchPath);
		}

		public static T[] FindAssetsWithPattern<T>(string searchPattern, string searchPath = "Assets") where T : UnityEngine.Object
		{
			List<T> list = new List<T>();
			return list.ToArray();
		}

		public static bool IsSceneObject(UnityEngine.Object sceneObject)
		{
			// Null counts as a valid scene; otherwise the object's string form must name the
			// SceneAsset type.
			return(sceneObject==null||sceneObject.ToString().Contains("(UnityEngine.SceneAsset)"));
		}

		public static void ValidateSceneObject(ref UnityEngine.Object sceneObject)
		{
			if(!IsSceneObject(sceneObject))
			{
				Debug.LogError("Object '"+sceneObject.name+"' is not a valid scene!");
				// Clearing the caller's reference keeps later code from using the rejected object.
				sceneObject=null;
			}
		}

		public static bool CheckLocalization(string locId)
		{
			if(locId==string.Empty||!Localization.Exists(locId))
			{
                Debug.LogError("Localization for id '"+locId+"' does not exist!");
				return false;
			}
			return true;
		}
	}
}
