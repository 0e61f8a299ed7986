// Stand-in for the maker's shared framework: the named saves (one file each under
// persistentDataPath) and the cloud settings that DebugUtils prints. No cloud is reached.
using System.Collections.Generic;
using Game;

namespace Seriously.Framework
{
	public static class Save
	{
		static readonly Dictionary<string, Game.Serializer> serializers = new Dictionary<string, Game.Serializer>();
		static string folder;

		/// <summary>The serializer of the named save, kept in the file "name.save".</summary>
		public static Game.Serializer GetSerializer(string name)
		{
			if (folder != UnityEngine.Application.persistentDataPath)
			{
				serializers.Clear();
				folder = UnityEngine.Application.persistentDataPath;
			}
			Game.Serializer serializer;
			if (!serializers.TryGetValue(name, out serializer))
			{
				serializer = new Game.Serializer(new FileSerializationStream(name + ".save"), name);
				serializers[name] = serializer;
			}
			return serializer;
		}

		/// <summary>Forgets the open saves, so that the next GetSerializer reads the files again.</summary>
		public static void Close() { serializers.Clear(); }
	}

	public static class SeriouslyCloudSettings
	{
		public static string GameDomain { get { return "local"; } }
	}
}
