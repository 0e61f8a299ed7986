using System;
using System.Collections.Generic;

namespace Game
{
	/// <summary>
	/// A dictionary whose values are saved one by one, each under the prefix and its key
	/// ("prefix_key"). The keys to load are the full key list, or the saved key list where a
	/// subclass keeps one.
	/// </summary>
	public abstract class KnownKeySerializingDictionary<KeyType, ValueType> : Dictionary<KeyType, ValueType>
	{
		/// <summary>
		/// Sent for each value that Load or LoadValue puts into the dictionary.
		/// </summary>
		public event Action<KeyType, ValueType> onKvpSetInternally;

		protected readonly Serializer saveSerializer;
		protected readonly string saveIdPrefix;

		protected KnownKeySerializingDictionary(Serializer saveSerializer, string saveIdPrefix) : this(saveSerializer, saveIdPrefix, null)
		{
		}

		protected KnownKeySerializingDictionary(Serializer saveSerializer, string saveIdPrefix, IEqualityComparer<KeyType> comparer) : base(comparer)
		{
			this.saveSerializer = saveSerializer;
			this.saveIdPrefix = saveIdPrefix;
		}

		protected abstract bool TryParseKeyType(string str, out KeyType val);

		protected abstract bool IsUsingKeyListSerialization();

		protected abstract string[] GetFullKeyList();

		string GetValueSaveId(KeyType key)
		{
			return saveIdPrefix + "_" + key;
		}

		string GetKeyListSaveId()
		{
			return saveIdPrefix + "_Keys";
		}

		public virtual void Save()
		{
			SaveAllLoadedValues();
			if (IsUsingKeyListSerialization())
			{
				List<string> keys = new List<string>();
				foreach (KeyType key in Keys)
				{
					keys.Add(key.ToString());
				}
				saveSerializer.SetList(GetKeyListSaveId(), keys);
			}
		}

		public virtual void Load()
		{
			Clear();
			IList<string> keys = IsUsingKeyListSerialization() ? saveSerializer.GetList<string>(GetKeyListSaveId()) : GetFullKeyList();
			if (keys == null)
			{
				return;
			}
			foreach (string keyString in keys)
			{
				KeyType key;
				if (TryParseKeyType(keyString, out key))
				{
					LoadValue(key);
				}
			}
		}

		public virtual void Reset()
		{
			DeleteAllLoadedValues();
			if (IsUsingKeyListSerialization())
			{
				saveSerializer.DeleteList(GetKeyListSaveId());
			}
			Clear();
		}

		/// <summary>
		/// Reads one value from the save into the dictionary. A value missing from the save is
		/// null, and the dictionary keeps no entry for it.
		/// </summary>
		public ValueType LoadValue(KeyType key)
		{
			ValueType value = saveSerializer.Get<ValueType>(GetValueSaveId(key), default(ValueType));
			if (value != null)
			{
				this[key] = value;
				if (onKvpSetInternally != null)
				{
					onKvpSetInternally(key, value);
				}
			}
			return value;
		}

		/// <summary>
		/// Puts one value into the dictionary and writes it to the save.
		/// </summary>
		public void SaveValue(KeyType key, ValueType value)
		{
			this[key] = value;
			saveSerializer.Set<ValueType>(GetValueSaveId(key), value);
		}

		protected void SaveAllLoadedValues()
		{
			foreach (KeyValuePair<KeyType, ValueType> pair in this)
			{
				saveSerializer.Set<ValueType>(GetValueSaveId(pair.Key), pair.Value);
			}
		}

		protected void DeleteAllLoadedValues()
		{
			foreach (KeyType key in Keys)
			{
				saveSerializer.Delete<ValueType>(GetValueSaveId(key));
			}
		}
	}

	/// <summary>
	/// Keyed by an enum: the full key list is every name of the enum.
	/// </summary>
	public class SerializableEnumKeyDictionary<KeyType, ValueType> : KnownKeySerializingDictionary<KeyType, ValueType> where KeyType : struct
	{
		public SerializableEnumKeyDictionary(Serializer saveSerializer, string saveIdPrefix, IEqualityComparer<KeyType> comparer = null) : base(saveSerializer, saveIdPrefix, comparer)
		{
		}

		protected override bool TryParseKeyType(string str, out KeyType val)
		{
			return Enum.TryParse<KeyType>(str, out val);
		}

		protected override bool IsUsingKeyListSerialization()
		{
			return false;
		}

		protected override string[] GetFullKeyList()
		{
			return Enum.GetNames(typeof(KeyType));
		}
	}

	/// <summary>
	/// A dictionary that is saved and loaded whole under one id.
	/// </summary>
	public class SerializableDictionary<KeyType, ValueType> : Dictionary<KeyType, ValueType>
	{
		public void Save(Serializer saveSerializer, string saveId)
		{
			saveSerializer.Set<Dictionary<KeyType, ValueType>>(saveId, new Dictionary<KeyType, ValueType>(this));
		}

		public void Load(Serializer saveSerializer, string saveId)
		{
			Clear();
			Dictionary<KeyType, ValueType> loaded = saveSerializer.Get<Dictionary<KeyType, ValueType>>(saveId, null);
			if (loaded != null)
			{
				foreach (KeyValuePair<KeyType, ValueType> pair in loaded)
				{
					this[pair.Key] = pair.Value;
				}
			}
		}

		public static void DeleteSave(Serializer saveSerializer, string saveId)
		{
			saveSerializer.Delete<Dictionary<KeyType, ValueType>>(saveId);
		}
	}
}
