/*
 * Builds share messages from configured share data, posts them to Facebook or Twitter, and
 * captures screen areas as textures to attach. A Facebook share is either a feed post or, when a
 * screenshot is given and the message allows it, a chain of Graph API requests: upload the photo,
 * pick a large rendition of it, look up the Open Graph object, post an action after a delay, and
 * delete the photo. Every Twitter share ends in the SNS path. That path blocks the UI and keeps
 * the callback in one static field until a result handler unblocks, unsubscribes and reports back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security;
using Facebook.Unity;
using Seriously.Framework;
using UnityEngine;

namespace Game
{
    public static class SocialSharing
    {
        /// <summary>
        /// Holds the Twitter text and the optional Facebook payload built from one set of share
        /// properties.
        /// </summary>
        public class Message
        {
            public string twitterMessage;
            public FacebookMessage fbMessage;

            public Message(SocialShareData.SocialShareProperties data, Dictionary<string,string> messageParameters)
            {
                // Parameters are substituted into the text only when a dictionary is given;
                // otherwise the raw text is used.
                this.twitterMessage = (messageParameters != null) ? data.twitterMessage.ToString(messageParameters) : data.twitterMessage.ToString();
                // fbMessage stays null unless parameters are given and the Facebook properties
                // exist and are valid. The Facebook share methods read its fields directly, so a
                // Facebook share needs a Message built with parameters.
                this.fbMessage = (messageParameters != null) && (data.fbProperties != null) && data.fbProperties.IsValid() ? new FacebookMessage(data.fbProperties, messageParameters) : null;
            }
        }

        public class FacebookMessage
        {
            public string facebookTitle;
            public string facebookMessage;
            public string facebookLink;
            public string facebookLinkCaption;
            public string facebookImage;

            public string facebookActionLinkTitle;
            public string facebookActionLink;
            public SocialShareData.Link[] facebookAdditionalLinks;

            public string facebookReference;
            public bool facebookUploadToAlbum;

            public string openGraphUrl;
            public string openGraphObjectUrl;
            public string openGraphTitle;
            public string openGraphType;

            public FacebookMessage(SocialShareData.FacebookShareProperties data, Dictionary<string,string> messageParameters)
            {
                facebookTitle = (messageParameters != null) ? data.facebookMessageTitle.ToString(messageParameters) : data.facebookMessageTitle.ToString();
                facebookMessage = (messageParameters != null) ? data.facebookMessage.ToString(messageParameters) : data.facebookMessage.ToString();
                facebookLink = data.facebookLink;
                facebookLinkCaption = data.facebookLinkCaption;
                facebookImage = data.facebookImage;

                facebookActionLinkTitle = data.facebookActionLinkTitle;
                facebookActionLink = data.facebookActionLink;
                facebookAdditionalLinks = data.facebookAdditionalLinks;

                facebookReference = data.facebookReference;
                facebookUploadToAlbum = data.facebookUploadToAlbum;

                // Only the production Open Graph URLs are taken from the share data.
                openGraphUrl = data.openGraphUrlProd;
                openGraphObjectUrl = data.openGraphObjectUrlProd;

                Debug.Log("Facebook share image path: " + facebookImage);

                openGraphType = data.openGraphType;
                openGraphTitle = data.openGraphTitle;
            }

            public string GetEscapedOpenGraphUrl()
            {
                string url = openGraphObjectUrl;
                // Title and message are Base64-encoded from their UTF-8 bytes, so a title of "Hi"
                // yields "&title=SGk=".
                string title = "&title=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(openGraphTitle));
                string desc = "&desc=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(facebookMessage));

                // Returns the object URL with both query parts and a trailing slash appended.
                // UploadScreenshotToAlbum later sends this string as the id when it looks up the
                // Open Graph object.
                return url + title + desc + "/";
            }
        }
        
        /// <summary>
        /// Holds the callback of the Twitter share in progress. A second share started before the
        /// first reports back replaces it.
        /// </summary>
        static Action<bool> _sharedToTwitterCallback = null;
        
        public static bool IsSharingAvailable()
        {
            // IsTwitterShareAvailable always returns true, so this is always true as well.
            return IsTwitterShareAvailable() || IsFacebookShareAvailable();
        }
        
        public static void PrepareForScreenshot(Rect area, Action<Texture2D> callback)
        {
            // The capture runs on the coroutine runner because it has to wait for frame ends, so
            // the callback fires after this method has returned.
            CoroutineRunner.StartCoroutine(TakeScreenshot(area, callback));
        }

        public static IEnumerator TakeScreenshot(Rect area, Action<Texture2D> callback)
        {
            // Tells every listener that a capture is starting; the matching false broadcast at the
            // end closes the capture.
            Utils.BroadcastToAll("OnPrepareForSceenshot", true);
            
            // Waiting through two frame ends lets at least one full frame render after the
            // broadcast, and ReadPixels needs a finished frame.
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();

            Debug.Log("Take screenshot of size " + area.width + " " + area.height);
            
            // With no active render texture, ReadPixels reads from the screen.
            RenderTexture.active = null;

            try
            {
                Texture2D screenshot = new Texture2D((int)area.width, (int)area.height, TextureFormat.RGB24, false);
                screenshot.ReadPixels(area, 0, 0);
                screenshot.Apply();
                
                int minWidth = 512;
                int minHeight = 512;

                // An area smaller than 512 on either side is scaled up. By default the width
                // becomes 512; for a landscape area the height becomes 512 instead. A 256x128 area
                // first gives 512x256, then, being landscape, 1024x512. A 300x400 area gives
                // 512x682.
                if (area.width < minWidth || area.height < minHeight)
                {
                    float resize = minWidth / area.width;
                    int newWidth = minWidth;
                    int newHeight = (int)(resize * area.height);

                    if (area.width > area.height)
                    {
                        resize = minHeight / area.height;
                        newHeight = minHeight;
                        newWidth = (int)(resize * area.width);
                    }

                    TextureScale.Point(screenshot, newWidth, newHeight);
                }

                if (callback != null)
                {
                    callback(screenshot);
                }
            }
            catch (SecurityException ex)
            {                
                // Only security exceptions are caught here; the callback is then not called, and
                // the closing broadcast below still runs.
                Utils.LogErrorAndBreadcrumb("SocialSharing.TakeScreenshot: " + ex);
            }
            
            Utils.BroadcastToAll("OnPrepareForSceenshot", false);
        }

        #region Facebook Share
        public static void ShareOnFacebook(Message message, byte[] screenshot, Action<bool> callback)
        {
            // Shares with an empty recipient id.
            ShareOnFacebookInternal(message.fbMessage, string.Empty, screenshot, callback);
        }

        public static void ShareOnFacebook(Message message, string toId, byte[] screenshot, Action<bool> callback)
        {
			ShareOnFacebookInternal(message.fbMessage, toId, screenshot, callback);
        }

        public static bool IsFacebookShareAvailable()
        {
            // Availability depends only on the Facebook login state.
            return FacebookIntegration.FBLoggedIn;
        }

		static void ShareOnFacebookInternal(FacebookMessage message, string toId, byte[] screenshot, Action<bool> callback)
        {
            if (FacebookIntegration.FBLoggedIn)
            {   
				// Success is reported as soon as the user is logged in, before any request is
				// sent, so later request failures never reach the callback.
				callback (true);

                // Pass facebook additional link from message data to dictionary
                Dictionary<string, string[]> fbDictionaryLink = null;
                // Keys are link titles, so two links with the same title make Dictionary.Add
                // throw.
                if (message.facebookAdditionalLinks != null && message.facebookAdditionalLinks.Length > 0)
                {
                    fbDictionaryLink = new Dictionary<string, string[]>(message.facebookAdditionalLinks.Length);

                    for (int i = 0; i < message.facebookAdditionalLinks.Length; i++)
                    {
                        fbDictionaryLink.Add(message.facebookAdditionalLinks[i].title, new string[] { message.facebookAdditionalLinks[i].url });
                    }
                }

                // An album upload needs both screenshot bytes and the message's upload flag;
                // otherwise a feed post is made.
                bool allowUploadToAlbum = (screenshot != null && message.facebookUploadToAlbum);
                if (allowUploadToAlbum)
                {
                    string actionLink = message.openGraphUrl;
                    string escapedOpenGraphUrl = message.GetEscapedOpenGraphUrl();

                    // Without the publish permission the user is asked first. The upload happens
                    // only if the permission is granted, and nothing is posted on refusal.
                    if (!HasUserPublishActionsPermission())
                    {
                        FacebookIntegration.AskForPermissions(new List<string>() { "publish_actions" }, true,
                                (result) => {
                                    if (result) // true when got the permission
                                    {
                                        UploadScreenshotToAlbum(screenshot, actionLink, message, escapedOpenGraphUrl);
                                    }
                                }
                                );
                    }
                    else
                    {
                        UploadScreenshotToAlbum(screenshot, actionLink, message, escapedOpenGraphUrl);
                    }
                }
                else
                {
                    // facebookLink and facebookImage must be valid absolute URIs, because the Uri
                    // constructor throws otherwise.
                    FB.FeedShare(
                                    toId: toId,
                                    link: new Uri(message.facebookLink),
                                    linkName: message.facebookTitle,
                                    linkCaption: message.facebookLinkCaption,
                                    linkDescription: message.facebookMessage,
                                    picture: new Uri(message.facebookImage),
                                    mediaSource: string.Empty,
                                    callback: (result) =>
                                    {
                                        bool logSuccess = false;
                                        if (logSuccess && !string.IsNullOrEmpty(result.Error))
                                            Utils.LogErrorAndBreadcrumb("SocialSharing.ShareOnFacebookInternal. Request failed. Error: " + result.Error);
                                    }
                                );
                } 
            }
            else
            {
                Debug.LogError("Facebook not logged in for social sharing. TODO: Handle error case better in BF2 !!!");
                // When the user is not logged in, the caller gets false and nothing is posted.
                callback(false);
            }
        }

        public static bool HasUserPublishActionsPermission()
        {
            return Seriously.Framework.Player.HasPermission("publish_actions");            
        }
        
        static void UploadScreenshotToAlbum( byte[] screenshot, string actionLink = null, FacebookMessage message = null, string escapedOpenGraphUrl = null )
        {            
            // The file name combines the local date and time with a random int, so repeated
            // uploads get distinct names.
            var wwwForm = new WWWForm();
            wwwForm.AddBinaryData("image", screenshot,
                        "BestFiends_Screenshot_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_" + UnityEngine.Random.Range(0, int.MaxValue).ToString());
            
            // Step 1 of the chain uploads the photo. Each later step starts only from the success
            // callback of the step before it.
            FacebookIntegration.API(
                "/me/photos",
                HttpMethod.POST,                
                (result) =>
                {
                    if (result.Error != null)
                    {                        
                        Utils.LogErrorAndBreadcrumb("SocialSharing.UploadScreenshotToAlbum. Case 1. Request failed. Error: " + result.Error);
                    }
                    else
                    {
                        var resultJson = result.ResultDictionary;

                        object resultStr = string.Empty;
                        // Only a non-empty id from the upload continues the chain; otherwise the
                        // chain stops without logging.
                        if (resultJson.TryGetValue("id", out resultStr) && resultStr.ToString().Length > 0)
                        {
                            // We need to grab the image link to update open graph object. This may be fetched with the Facebook SDK, but we must explicitly specify the query as follows
                            Dictionary<string, string> formImage = new Dictionary<string, string>(1);
                            formImage.Add("fields", "images");
                            
                            // Step 2 fetches the renditions of the uploaded photo, using the
                            // fields query built just above.
                            FacebookIntegration.API("/" + resultStr, HttpMethod.GET, (resultImage) =>
                            {
                                if (resultImage.Error == null)
                                {
                                    resultJson = resultImage.ResultDictionary;

                                    object outResultStr = string.Empty;
                                    if (resultJson.TryGetValue("images", out outResultStr))
                                    {
                                        var images = (System.Collections.Generic.List<object>) outResultStr;
                                        string imageUrl = string.Empty;
                                        // Takes the first rendition with both sides at least 512.
                                        // If none qualifies, imageUrl stays empty and is still
                                        // passed on to the delayed post.
                                        for(int i=0; i < images.Count; ++i)
                                        {
                                            var image = (System.Collections.Generic.Dictionary<string, object>)images[i];
                                            object width = 0;
                                            object height = 0;
                                            image.TryGetValue("width", out width);
                                            image.TryGetValue("height", out height);
                                            int iWidth = int.Parse(width.ToString());
                                            int iHeight = int.Parse(height.ToString());

                                            if(iWidth >= 512 && iHeight >= 512)
                                            {
                                                imageUrl = (string) image["source"];
                                                break;
                                            }
                                        }  

                                        // Verify already posted action
                                        Dictionary<string, string> formObject = new Dictionary<string, string>(1);
                                        // Step 3 looks up the Open Graph object by sending the
                                        // escaped URL as the id to the root path.
                                        formObject.Add("id", escapedOpenGraphUrl);
                                        
                                        FacebookIntegration.API("/", HttpMethod.GET, (resultOpenGraph) =>
                                        {
                                            if (resultOpenGraph.Error == null)
                                            {
                                                var resultJsonOG = resultOpenGraph.ResultDictionary;
                                                object ogObject = string.Empty;
                                                // The action is posted only when the response
                                                // contains og_object.
                                                if (resultJsonOG.TryGetValue("og_object", out ogObject))
                                                {
                                                    // Open Graph object already exists, we need its id to do the post
                                                    string ogObjectId = (string) resultJsonOG["id"];

                                                    // The action is posted two seconds later on the
                                                    // coroutine runner, using the id from this response
                                                    // and the chosen rendition URL.
                                                    Debug.Log("image url:" + imageUrl);

                                                    // Post action!
                                                    CoroutineRunner.StartCoroutine(PostOpenGraphOnTimelineDeferred(actionLink, ogObjectId, message.openGraphType, imageUrl, 2f));

                                                    Debug.Log("OG exists:" + resultOpenGraph.RawResult);

                                                } 
                                                
                                                // Step 4 deletes the uploaded photo after any
                                                // successful lookup, whether or not an object was
                                                // found, and before the delayed post has run.
                                                FacebookIntegration.API("/" + (string)resultStr, HttpMethod.DELETE, (resultDelete) =>
                                                {
                                                    Debug.Log(resultDelete.RawResult);
                                                }, null);

                                            }
                                            else
                                            {
                                                Utils.LogErrorAndBreadcrumb("Failed to post Open Graph: " + resultOpenGraph.Error);
                                            }

                                        }, formObject);
                                    }
                                }
                                else
                                {
                                    Utils.LogErrorAndBreadcrumb("SocialSharing.UploadScreenshotToAlbum. Case 2. Request failed. Error: " + resultImage.Error);
                                }
                            }, formImage);
                        }
                    }
                }, wwwForm);
            
        }
        
        /// <summary>
        /// url is the action endpoint taken from openGraphUrl, ogUrl is the object id, and ogType
        /// names the form field that carries that id.
        /// </summary>
        static IEnumerator PostOpenGraphOnTimelineDeferred(string url, string ogUrl, string ogType, string imageUrl, float delay)
        {
            Debug.Log("Posting open graph in " + delay + " seconds");
            // Waits the given delay in scaled game time before building the request.
            yield return new WaitForSeconds(delay);
            Debug.Log("Posting open graph:" + url);

            var wwwOGForm = new WWWForm();
            wwwOGForm.AddField("image[0][url]", imageUrl.ToString());
            wwwOGForm.AddField("image[0][user_generated]", "true");                    
            wwwOGForm.AddField("fb:explicitly_shared", "true");
            // The object id is sent under a field whose name is the message's Open Graph type.
            wwwOGForm.AddField(ogType, ogUrl);
            // The access token is also added to the form explicitly.
            wwwOGForm.AddField("access_token", FBUtil.GetAccessToken());

            FacebookIntegration.API(
                url,
                HttpMethod.POST,
                    (resultOG) =>
                    {
                            if (resultOG.Error == null)
                            {      
                                Debug.Log("Open Graph posted");
                            }
                            else
                            {                                
                                Utils.LogErrorAndBreadcrumb("SocialSharing.PostOpenGraphOnTimelineDeferred. Request failed. Error: " + resultOG.Error);
                            }
                    }, wwwOGForm);
        }
        #endregion

        #region Twitter Share

        public static void ShareOnTwitter(Message message, Action<bool> callback)
        {
            // Text-only share with no image and no link.
            ShareOnTwitterInternal(message, null, null, callback);
        }

        public static void ShareOnTwitter(Message message, byte[] imageBytes, Action<bool> callback)
        {
            ShareOnTwitterInternal(message, imageBytes, null, callback);
        }
        
        public static void ShareOnTwitter(Message message, Rect screenshotArea, Action<bool> callback)
        {
            // The capture runs first, and the share starts inside the capture callback. A capture
            // that fails with a security exception therefore never calls the share callback.
            PrepareForScreenshot(screenshotArea,
                                delegate (Texture2D screenShot) {
                                    ShareOnTwitter(message, screenShot, callback);
                                }
                            );
        }

        public static void ShareOnTwitter(Message message, Texture2D image, Action<bool> callback)
        {
            // Encodes the texture as PNG bytes and hands them to the byte overload.
            ShareOnTwitter(message, image.EncodeToPNG(), callback);
        }

        public static void ShareLinkOnTwitter(Message message, string linkUrl, Action<bool> callback)
        {
            Debug.Log("FAKE Twitter link share in editor! Message: '" + message.twitterMessage + "', Link: '" + linkUrl + "'");
            // The link takes the same SNS path as a text post and is posted together with the
            // message text.
            ShareOnTwitterInternal(message, null, linkUrl, callback);
        }
        #endregion

        /// <summary>
        /// Every Twitter overload ends here and is routed to the SNS implementation, with image
        /// bytes, link and callback passed on unchanged.
        /// </summary>
        static void ShareOnTwitterInternal(Message message, byte[] opt_imageBytes, string linkUrl, Action<bool> callback)
        {            
            // Twitter SNS share (replaced EasySocial plugin because it is broken and does not work on iOS 6 or later)            
            ShareOnTwitterInternal_SNS(message, opt_imageBytes, linkUrl, callback);
        }

		public static bool IsTwitterShareAvailable()
		{
			// Always show Twitter button if player can reach the Challenges / Social screen
			return true;
		}

        /// <summary>
        /// Posts through EasySocial. It writes any image to a temporary PNG, posts, and deletes the
        /// file once PostToTwitter returns; the result arrives in OnSharedToTwitterEasySocial.
        /// </summary>
        static void ShareOnTwitterInternal_EasySocial(Message message, byte[] opt_imageBytes, string linkUrl, Action<bool> callback)
        {
            UIBlocker.Block(UIBlocker.BlockLevel.BLOCK_GAME_AND_UI_WITH_OVERLAY);

            _sharedToTwitterCallback = callback;

            EasySocial.twitterPostEvent += new TwitterPostEventHandler(OnSharedToTwitterEasySocial);

            string localtmp = null;
            if (opt_imageBytes != null)
            {
                localtmp = Path.Combine(Application.temporaryCachePath, "_twittershare.png");
                File.WriteAllBytes(localtmp, opt_imageBytes);
            }

            
            // Check active Twitter sharing limitations (iOS / Android only):
            // - Since iOS 6 sharing an image + URL is deprecated = msg ignored
            // - Since iOS 5 sharing image + text is working 
            if (localtmp != null && linkUrl != null)
            {
                Debug.LogError("Twitter sharing of both image & URL not officially supported! MAY work only on iOS!");
            }

            EasySocial.PostToTwitter(message.twitterMessage, localtmp, linkUrl);

            if (localtmp != null)
            {
                File.Delete(localtmp);
            }
        }

        static void ShareOnTwitterInternal_SNS(Message message, byte[] opt_imageBytes, string linkUrl, Action<bool> callback)
        {
            // The UI stays blocked until a result handler below calls SharedToTwitterSNSInternal.
            UIBlocker.Block(UIBlocker.BlockLevel.BLOCK_GAME_AND_UI_WITH_OVERLAY);

            _sharedToTwitterCallback = callback;

            // Login failure is watched on both paths; the image events or the message events are
            // added depending on whether bytes were given.
            TwitterSNSAgent.OnUserFailedToLogIn += OnTwitterSNSLoginFailed;

            if (opt_imageBytes != null)
            {
                TwitterSNSAgent.OnImagePosted += OnSharedToTwitterSNS_Success;
                TwitterSNSAgent.OnFailedToPostImage += OnSharedToTwitterSNS_Failure;
                TwitterSNS.Instance().PostImage(opt_imageBytes, message.twitterMessage);
            }
            else
            {
                TwitterSNSAgent.OnMessagePosted += OnSharedToTwitterSNS_Success;
                TwitterSNSAgent.OnFailedToPostMessage += OnSharedToTwitterSNS_Failure;
                // A null or empty link posts the text alone.
                if (string.IsNullOrEmpty(linkUrl))
                {
                    TwitterSNS.Instance().PostMessage(message.twitterMessage);
                }
                else
                {
                    TwitterSNS.Instance().PostMessage(message.twitterMessage, linkUrl);
                }
            }
        }
        
        /// <summary>
        /// Runs once for an EasySocial post: it unblocks the UI, unsubscribes, and reports success
        /// only for SocialResult.Success.
        /// </summary>
        static void OnSharedToTwitterEasySocial(SocialResult result)
        {
            UIBlocker.Unblock(UIBlocker.BlockLevel.BLOCK_GAME_AND_UI_WITH_OVERLAY);

            EasySocial.twitterPostEvent -= OnSharedToTwitterEasySocial;

            _sharedToTwitterCallback(result == SocialResult.Success);
            _sharedToTwitterCallback = null;
        }

        static void OnTwitterSNSLoginFailed(string error)
        {
            Utils.LogErrorAndBreadcrumb("Failed to log in to Twitter (SNS). Error: " + error);
            SharedToTwitterSNSInternal(false);
        }

        static void OnSharedToTwitterSNS_Success()
        {
            SharedToTwitterSNSInternal(true);
        }

        static void OnSharedToTwitterSNS_Failure(string error)
        {
            // An empty error string skips the log but still reports failure.
            if (!string.IsNullOrEmpty(error))
            {
                string msg = "Failed to post to Twitter (SNS). Error: " + error;
                Utils.LogErrorAndBreadcrumb(msg);
            }

            SharedToTwitterSNSInternal(false);
        }

        static void SharedToTwitterSNSInternal(bool success)
        {
            UIBlocker.Unblock(UIBlocker.BlockLevel.BLOCK_GAME_AND_UI_WITH_OVERLAY);

            // All five handlers are removed whichever ones were added, since removing an absent
            // handler from a C# event does nothing. Without this, a later share would also fire
            // these handlers.
            TwitterSNSAgent.OnUserFailedToLogIn -= OnTwitterSNSLoginFailed;
            TwitterSNSAgent.OnImagePosted -= OnSharedToTwitterSNS_Success;
            TwitterSNSAgent.OnFailedToPostImage -= OnSharedToTwitterSNS_Failure;
            TwitterSNSAgent.OnMessagePosted -= OnSharedToTwitterSNS_Success;
            TwitterSNSAgent.OnFailedToPostMessage -= OnSharedToTwitterSNS_Failure;

            // The callback is cleared after it runs, which frees the slot for the next share.
            _sharedToTwitterCallback(success);
            _sharedToTwitterCallback = null;
        }
    }
}
