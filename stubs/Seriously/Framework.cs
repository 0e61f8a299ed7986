// Stand-in for the maker's shared framework: the named saves (one file each under
// persistentDataPath) and the cloud settings that DebugUtils prints. No cloud is reached.
using System.Collections.Generic;
using Game;

namespace Seriously.Framework
{
	public static class Save
	{
		static readonly Dictionary<string, Game.Serializer> serializers = new Dictionary<string, Game.Serializer>();
		static readonly List<FileSerializationStream> streams = new List<FileSerializationStream>();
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
				FileSerializationStream stream = new FileSerializationStream(name + ".save");
				streams.Add(stream);
				serializer = new Game.Serializer(stream, name);
				serializers[name] = serializer;
			}
			return serializer;
		}

		/// <summary>Closes the open saves, as the end of the program does (what still holds one
		/// writes nothing more), so that the next GetSerializer reads the files again.</summary>
		public static void Close()
		{
			streams.ForEach(stream => stream.closed = true);
			streams.Clear();
			serializers.Clear();
		}
	}

	public static class SeriouslyCloudSettings
	{
		public static string GameDomain { get { return "local"; } }
	}
}
