using System;
using System.Collections.Generic;

namespace Game
{
	/// <summary>
	/// What a share to a social network says: the texts, by localization key, and the links.
	/// </summary>
	public class SocialShareData
	{
		/// <summary>
		/// A localized text; its {name} slots take the values of the parameters of that name.
		/// </summary>
		[Serializable]
		public class Message
		{
			public string locId;

			public override string ToString()
			{
				return Localization.Get(locId);
			}

			public string ToString(Dictionary<string, string> parameters)
			{
				string text = ToString();
				foreach (KeyValuePair<string, string> parameter in parameters)
				{
					text = text.Replace("{" + parameter.Key + "}", parameter.Value);
				}
				return text;
			}
		}

		[Serializable]
		public class Link
		{
			public string title;
			public string url;
		}

		[Serializable]
		public class FacebookShareProperties
		{
			public Message facebookMessageTitle;
			public Message facebookMessage;
			public string facebookLink;
			public string facebookLinkCaption;
			public string facebookImage;

			public string facebookActionLinkTitle;
			public string facebookActionLink;
			public Link[] facebookAdditionalLinks;

			public string facebookReference;
			public bool facebookUploadToAlbum;

			public string openGraphUrlProd;
			public string openGraphObjectUrlProd;
			public string openGraphType;
			public string openGraphTitle;

			/// <summary>
			/// A share needs its title, its message, its link and its picture.
			/// </summary>
			public bool IsValid()
			{
				return facebookMessageTitle != null && facebookMessage != null && !string.IsNullOrEmpty(facebookLink) && !string.IsNullOrEmpty(facebookImage);
			}
		}

		[Serializable]
		public class SocialShareProperties
		{
			public Message twitterMessage;
			public FacebookShareProperties fbProperties;
		}
	}
}
