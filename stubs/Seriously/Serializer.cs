// Stand-in for the maker's shared save framework: the Serializer, which keeps values under string
// keys in a SerializationStream, and its PersistClass and PersistField attributes in both the
// spellings that the game uses ([Serializer.PersistClass], and [PersistClass] with
// `using Serializer;`). The callers name Serializer and the streams from namespace Game.
//
// Keys: a plain value is kept under its id; a class under "class_<id>" (a marker) and each of its
// fields under "class_<id>_field_<name>"; a list under "list_<id>" (its count) and its items under
// "list_<id>_item_<i>"; a dictionary the same way under "dict_<id>" with "_key_<i>" and "_value_<i>".
// A class that marks fields with PersistField keeps only those; otherwise its public fields.
// An object that was set or read stays the one that Get returns for its id, and Save writes it
// again with what was changed in it since.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Serializer
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)] public sealed class PersistClassAttribute : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class PersistFieldAttribute : Attribute { }
}

namespace Game
{
	public class Serializer
	{
		[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)] public sealed class PersistClassAttribute : Attribute { }
		[AttributeUsage(AttributeTargets.Field)] public sealed class PersistFieldAttribute : Attribute { }

		readonly SerializationStream stream;
		readonly Dictionary<string, object> liveObjects = new Dictionary<string, object>();
		public string name { get; private set; }

		public Serializer(SerializationStream stream, string name)
		{
			this.stream = stream;
			this.name = name;
		}

		public T Get<T>(string id) { return Get<T>(id, default(T)); }
		public T Get<T>(string id, T defaultValue)
		{
			object value;
			if (liveObjects.TryGetValue(id, out value) && value is T)
			{
				return (T)value;
			}
			if (!TryRead(id, typeof(T), out value))
			{
				return defaultValue;
			}
			Keep(id, value);
			return (T)value;
		}

		public void Set<T>(string id, T value)
		{
			Delete<T>(id);
			Write(id, value == null ? typeof(T) : value.GetType(), value);
			Keep(id, value);
		}

		void Keep(string id, object value)
		{
			if (value != null && !value.GetType().IsValueType && !IsPlain(value.GetType())) { liveObjects[id] = value; }
		}

		public void Delete<T>(string id)
		{
			liveObjects.Remove(id);
			stream.Remove(id);
			stream.RemoveWithPrefix("class_" + id);
			stream.RemoveWithPrefix("list_" + id);
			stream.RemoveWithPrefix("dict_" + id);
		}

		public void SetList<T>(string id, IList<T> list) { Set<List<T>>(id, list == null ? null : new List<T>(list)); }
		public IList<T> GetList<T>(string id) { return Get<List<T>>(id, null); }
		public void DeleteList(string id) { liveObjects.Remove(id); stream.RemoveWithPrefix("list_" + id); }

		/// <summary>Writes the kept objects again, then all to where the stream keeps it.</summary>
		public void Save()
		{
			foreach (KeyValuePair<string, object> pair in new List<KeyValuePair<string, object>>(liveObjects))
			{
				Set<object>(pair.Key, pair.Value);
			}
			stream.Flush();
		}
		/// <summary>Saving at once keeps within any delay.</summary>
		public void SaveDeferred(float maxDelay) { Save(); }

		/// <summary>Ahead-of-time compilation hints; nothing to do on this runtime.</summary>
		public static void GenerateAOTHintsForType<T>() { }

		static bool IsPlain(Type type)
		{
			return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(TimeSpan);
		}

		void Write(string id, Type type, object value)
		{
			if (value == null) { return; }
			Type nullable = Nullable.GetUnderlyingType(type);
			if (nullable != null) { type = nullable; }
			if (IsPlain(type)) { stream.Write(id, Format(value)); return; }
			if (value is IDictionary dictionary)
			{
				string prefix = "dict_" + id;
				stream.Write(prefix, dictionary.Count.ToString(CultureInfo.InvariantCulture));
				Type[] args = type.IsGenericType ? type.GetGenericArguments() : new[] { typeof(object), typeof(object) };
				int i = 0;
				foreach (DictionaryEntry entry in dictionary)
				{
					Write(prefix + "_key_" + i, args[0], entry.Key);
					Write(prefix + "_value_" + i, entry.Value == null ? args[1] : entry.Value.GetType(), entry.Value);
					i++;
				}
				return;
			}
			if (value is IList list)
			{
				string prefix = "list_" + id;
				stream.Write(prefix, list.Count.ToString(CultureInfo.InvariantCulture));
				Type element = ElementType(type);
				for (int i = 0; i < list.Count; i++) { Write(prefix + "_item_" + i, list[i] == null ? element : list[i].GetType(), list[i]); }
				return;
			}
			string classPrefix = "class_" + id;
			stream.Write(classPrefix, Format(true));
			foreach (FieldInfo field in PersistedFields(type))
			{
				object fieldValue = field.GetValue(value);
				Write(classPrefix + "_field_" + field.Name, fieldValue == null ? field.FieldType : fieldValue.GetType(), fieldValue);
			}
		}

		bool TryRead(string id, Type type, out object value)
		{
			value = null;
			Type nullable = Nullable.GetUnderlyingType(type);
			if (nullable != null) { type = nullable; }
			string text;
			if (IsPlain(type))
			{
				if (!stream.TryRead(id, out text)) { return false; }
				return TryParse(text, type, out value);
			}
			if (typeof(IDictionary).IsAssignableFrom(type))
			{
				string prefix = "dict_" + id;
				if (!stream.TryRead(prefix, out text)) { return false; }
				IDictionary dictionary = (IDictionary)Activator.CreateInstance(type, true);
				Type[] args = type.IsGenericType ? type.GetGenericArguments() : type.BaseType.GetGenericArguments();
				int count = int.Parse(text, CultureInfo.InvariantCulture);
				for (int i = 0; i < count; i++)
				{
					object key, item;
					if (TryRead(prefix + "_key_" + i, args[0], out key))
					{
						TryRead(prefix + "_value_" + i, args[1], out item);
						dictionary[key] = item;
					}
				}
				value = dictionary;
				return true;
			}
			if (typeof(IList).IsAssignableFrom(type))
			{
				string prefix = "list_" + id;
				if (!stream.TryRead(prefix, out text)) { return false; }
				Type element = ElementType(type);
				int count = int.Parse(text, CultureInfo.InvariantCulture);
				IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
				for (int i = 0; i < count; i++)
				{
					object item;
					TryRead(prefix + "_item_" + i, element, out item);
					list.Add(item);
				}
				if (type.IsArray)
				{
					Array array = Array.CreateInstance(element, count);
					list.CopyTo(array, 0);
					value = array;
				}
				else { value = type.IsAssignableFrom(list.GetType()) ? list : Activator.CreateInstance(type, list); }
				return true;
			}
			string classPrefix = "class_" + id;
			if (!stream.TryRead(classPrefix, out text)) { return false; }
			object instance = Create(type);
			foreach (FieldInfo field in PersistedFields(type))
			{
				object fieldValue;
				if (TryRead(classPrefix + "_field_" + field.Name, field.FieldType, out fieldValue)) { field.SetValue(instance, fieldValue); }
			}
			value = instance;
			return true;
		}

		static object Create(Type type)
		{
			if (type.IsValueType) { return Activator.CreateInstance(type); }
			ConstructorInfo constructor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return constructor != null ? constructor.Invoke(null) : RuntimeHelpers.GetUninitializedObject(type);
		}

		static Type ElementType(Type type)
		{
			if (type.IsArray) { return type.GetElementType(); }
			for (Type t = type; t != null; t = t.BaseType)
			{
				if (t.IsGenericType) { return t.GetGenericArguments()[0]; }
			}
			return typeof(object);
		}

		static List<FieldInfo> PersistedFields(Type type)
		{
			List<FieldInfo> marked = new List<FieldInfo>();
			List<FieldInfo> publicFields = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (field.IsDefined(typeof(PersistFieldAttribute), true) || field.IsDefined(typeof(global::Serializer.PersistFieldAttribute), true)) { marked.Add(field); }
					else if (field.IsPublic && !field.IsInitOnly && !typeof(Delegate).IsAssignableFrom(field.FieldType)) { publicFields.Add(field); }
				}
			}
			return marked.Count > 0 ? marked : publicFields;
		}

		static string Format(object value)
		{
			switch (value)
			{
				case DateTime time: return time.ToUniversalTime().ToString("o", CultureInfo.InvariantCulture);
				case TimeSpan span: return span.Ticks.ToString(CultureInfo.InvariantCulture);
				case float f: return f.ToString("R", CultureInfo.InvariantCulture);
				case double d: return d.ToString("R", CultureInfo.InvariantCulture);
				case IFormattable formattable when !(value is Enum): return formattable.ToString(null, CultureInfo.InvariantCulture);
				default: return value.ToString();
			}
		}

		static bool TryParse(string text, Type type, out object value)
		{
			value = null;
			try
			{
				if (type == typeof(string)) { value = text; }
				else if (type.IsEnum) { value = Enum.Parse(type, text); }
				else if (type == typeof(DateTime)) { value = DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind); }
				else if (type == typeof(TimeSpan)) { value = new TimeSpan(long.Parse(text, CultureInfo.InvariantCulture)); }
				else { value = Convert.ChangeType(text, type, CultureInfo.InvariantCulture); }
				return true;
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
			{
				return false;
			}
		}
	}
}
