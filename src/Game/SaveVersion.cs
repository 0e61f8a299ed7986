using System;

namespace Game
{
	/// <summary>
	/// A version of the save's layout, "major.minor.patch", ordered part by part.
	/// </summary>
	public class SaveVersion : IComparable<SaveVersion>
	{
		readonly int[] parts;

		public SaveVersion(string version)
		{
			string[] texts = (version ?? string.Empty).Split('.');
			parts = new int[3];
			for (int i = 0; i < parts.Length && i < texts.Length; ++i)
			{
				int.TryParse(texts[i], out parts[i]);
			}
		}

		public int CompareTo(SaveVersion other)
		{
			for (int i = 0; i < parts.Length; ++i)
			{
				if (parts[i] != other.parts[i])
				{
					return parts[i].CompareTo(other.parts[i]);
				}
			}
			return 0;
		}

		public override string ToString()
		{
			return string.Join(".", parts);
		}
	}

	/// <summary>
	/// Brings a save of an older version up to the version that it names.
	/// </summary>
	public interface ISaveConverter
	{
		SaveVersion GetUpgradeVersion();
		void UpgradeSave(SaveVersion targetVersion);
	}
}
