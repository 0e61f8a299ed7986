// Headless stand-in of the game engine's web form: it holds the fields and files put in it; nothing
// sends it anywhere.
using System.Collections.Generic;

namespace UnityEngine
{
	public class WWWForm
	{
		public readonly Dictionary<string, string> fields = new Dictionary<string, string>();
		public readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();

		public void AddField(string fieldName, string value)
		{
			fields[fieldName] = value;
		}

		public void AddBinaryData(string fieldName, byte[] contents, string fileName)
		{
			files[fieldName] = contents;
		}
	}
}
