/*
 * Snapshot of Unity's global RenderSettings lighting, fog, halo, flare and skybox values.
 * ReadFromSceneSettings copies the scene's current values in. Use writes them back out and then
 * notifies the shared onUse callback. SetLerp and Lerp blend two snapshots into one that can then
 * be applied with Use.
 */
using UnityEngine;
using System;

namespace Game
{
	[Serializable]
	public class RenderSettingsData
	{
		//Ambient Light
		public Color ambientLight;
		public float ambientIntensity = 1;
		//Flare
		public float flareFadeSpeed;
		public float flareStrength;
		//Fog
		public bool fog;
		public Color fogColor;
		public float fogDensity;
		public float fogEndDistance;
		public FogMode fogMode;
		public float fogStartDistance;
		//"halo" - Ammount of light emitted from the sun.
		public float haloStrength;

		//"Skybox material"
		public Material skybox;

		/// <summary>
		/// Static, so one callback serves every instance; it fires after any instance's Use has
		/// written all values.
		/// </summary>
		public static Action<RenderSettingsData> onUse;

		public void ReadFromSceneSettings()
		{
			ambientLight = RenderSettings.ambientLight;
			ambientIntensity = RenderSettings.ambientIntensity;

			flareFadeSpeed = RenderSettings.flareFadeSpeed;
			flareStrength = RenderSettings.flareStrength;
			fog = RenderSettings.fog;
			fogColor = RenderSettings.fogColor;
			fogDensity = RenderSettings.fogDensity;
			fogEndDistance = RenderSettings.fogEndDistance;
			fogMode = RenderSettings.fogMode;
			fogStartDistance = RenderSettings.fogStartDistance;
			haloStrength = RenderSettings.haloStrength;
			skybox = RenderSettings.skybox;
		}

		public void Use()
		{
			RenderSettings.ambientLight = ambientLight;
			RenderSettings.ambientIntensity = ambientIntensity;

			RenderSettings.flareFadeSpeed = flareFadeSpeed;
			RenderSettings.flareStrength = flareStrength;
			RenderSettings.fog = fog;
			RenderSettings.fogColor = fogColor;
			RenderSettings.fogDensity = fogDensity;
			RenderSettings.fogEndDistance = fogEndDistance;
			RenderSettings.fogMode = fogMode;
			RenderSettings.fogStartDistance = fogStartDistance;
			RenderSettings.haloStrength = haloStrength;
			RenderSettings.skybox = skybox;
			// Listeners run only after every RenderSettings value is set, so they observe the new
			// state.
			if(onUse != null)
			{
				onUse.Invoke(this);
			}
		}

		public void SetLerp(RenderSettingsData a, RenderSettingsData b, float t, float discreteCutOff = 0.5f)
		{
			// Mathf.Lerp and Color.Lerp clamp t to 0..1, so blended values never go beyond a or b.
			ambientLight = Color.Lerp(a.ambientLight, b.ambientLight, t);
			ambientIntensity = Mathf.Lerp(a.ambientIntensity,b.ambientIntensity, t);

			flareFadeSpeed = Mathf.Lerp(a.flareFadeSpeed, b.flareFadeSpeed, t);
			flareStrength = Mathf.Lerp(a.flareStrength, b.flareStrength, t);
			fogColor = Color.Lerp(a.fogColor, b.fogColor, t);
			fogDensity = Mathf.Lerp(a.fogDensity, b.fogDensity, t);
			fogEndDistance = Mathf.Lerp(a.fogEndDistance, b.fogEndDistance, t);
			fogStartDistance = Mathf.Lerp(a.fogStartDistance, b.fogStartDistance, t);
			haloStrength = Mathf.Lerp(a.haloStrength, b.haloStrength, t);
			//Cheating with discrete. Just take the closest... before hand. 
			bool discCut = t < discreteCutOff;
			if(discCut)
			{
				fog = a.fog;
				fogMode = a.fogMode;
				skybox = a.skybox;
			}
			else
			{
				fog = b.fog;
				fogMode = b.fogMode;
				skybox = b.skybox;
			}
		}

		static public RenderSettingsData Lerp(RenderSettingsData a, RenderSettingsData b, float t, float discreteCutOff = 0.5f)
		{
			// Allocates a new snapshot on each call; calling SetLerp on an existing instance
			// reuses it instead.
			RenderSettingsData result = new RenderSettingsData();
			result.SetLerp(a,b,t, discreteCutOff);
			return result;
		}
	}
}
