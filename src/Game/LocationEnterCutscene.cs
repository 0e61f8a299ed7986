/*
 * Cutscene played on entering a map location. Spawn stores the content in a static slot and loads
 * the cutscene scene additively. Awake in the loaded scene takes that content, clears the slot,
 * and fills in the location name, two story texts and the background. CutsceneFinished runs the
 * content's onDone callback once, then fires the static onFinished event.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Game
{
    public class LocationEnterCutscene : MonoBehaviour
    {
        static readonly string SCENE_NAME = "LocationEnterCutscene";
        public static Action<LocationEnterCutscene> onFinished;

        public Cutscene cutscene;
        public Text locationNameText;
        public Text storyText1;
		public Text storyText2;
		public Image bgImage;

        Content content;
        /// <summary>
        /// Static handoff from Spawn to Awake, since the component exists only after the scene
        /// loads; a second Spawn before that Awake replaces the pending content.
        /// </summary>
        static Content contentToSpawn;

		public class Content
        {
            public LocationEnterData.LocationCutscene cutsceneData;
            public Action<LocationEnterCutscene> onDone;
        }

        public static void Spawn(Content content)
        {
            contentToSpawn = content;
            SceneManager.LoadScene(SCENE_NAME, LoadSceneMode.Additive);
        }

        void Awake()
        {
            // Falls back to a Cutscene on the same object when none is assigned.
            if (cutscene == null)
            {
                cutscene = GetComponent<Cutscene>();
            }
            InitContent();
        }

        void InitContent()
        {
            if (contentToSpawn != null)
            {
                content = contentToSpawn;
                contentToSpawn = null;
            }
			// Without content or cutscene data, the texts and background keep their scene values.
			if (content != null && content.cutsceneData != null)
            {
                MapLocationStats locationStats = content.cutsceneData.GetStats();
                locationNameText.text = locationStats.GetLocalizedName();
                storyText1.text = Localization.Get(content.cutsceneData.storyLocId);
                storyText2.text = Localization.Get(content.cutsceneData.storyLocId2);
                bgImage.sprite = content.cutsceneData.backgroundSprite;
			}
		}

		public void CutsceneFinished()
        {
            if (content != null && content.onDone != null)
            {
                content.onDone(this);
                content.onDone = null; // To avoid calling this again
            }

            // onFinished fires on every call, unlike onDone.
            if (onFinished != null)
            {
                onFinished(this);
            }
        }
    }
}
