/*
 * Queues sticker textures announced by StickerUnlockHelper and drives an animator from that queue.
 * Each unlock event adds its textures and fires the "Show" trigger, and Update passes the queue
 * length to the animator's QueueSize parameter. UpdateImage takes the oldest texture off the queue
 * and shows it as a sprite. It hides the image container when the queue is empty or the texture is
 * null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Seriously.Framework;

namespace Game
{
    public class StickerUnlockIndicator : MonoBehaviour
    {
        public Animator animator;
        public Image stickerImage;
        public GameObject stickerImageContainer;

        List<Texture> textureQueue = new List<Texture>();

        void OnEnable()
        {
            StickerUnlockHelper.onStickerGroupUnlocked += OnStickerGroupUnlocked;
        }

        void OnDisable()
        {
            StickerUnlockHelper.onStickerGroupUnlocked -= OnStickerGroupUnlocked;
        }

        void Awake()
        {
            Destroy(gameObject);
        }

        void OnStickerGroupUnlocked(Texture[] textures)
        {
            if(textures == null || textures.Length == 0)
            {
                // An event with no textures still plays the show animation, just without an image.
                stickerImageContainer.SetActiveChecked(false);
            }
            else
            {
                textureQueue.AddRange(textures);
            }

            animator.SetTrigger("Show");
        }

        void UpdateImage()
        {
            if(textureQueue.Count < 1)
            {
                stickerImageContainer.SetActiveChecked(false);
                return;
            }

            Texture texture = textureQueue[0];
            // Taking from the front keeps the textures in unlock order.
            textureQueue.RemoveAt(0);

            if(texture == null)
            {
                stickerImageContainer.SetActiveChecked(false);
                return;
            }

            stickerImageContainer.SetActiveChecked(true);
            // The sprite covers the whole texture and has its pivot at the centre.
            Sprite sprite = Sprite.Create(texture as Texture2D, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            stickerImage.sprite = sprite;
        }

        void Update()
        {
            animator.SetInteger("QueueSize", textureQueue.Count);
            if(textureQueue.Count < 1)
            {
                // With nothing queued, a pending Show trigger is cleared so it does not play after
                // the queue has emptied.
                animator.ResetTrigger("Show");
            }
        }
    }
}
