/*
 * Specializes the known-key serializing dictionary for string keys that are not listed up front:
 * key list serialization is off and the full key list is empty. Save writes back the values
 * already loaded, Load throws instead of loading, and Reset deletes the saved copies of loaded
 * values before clearing them from memory.
 */
using System;
using UnityEngine;

namespace Game
{
    public class StringKeyedValueSerializingDictionary<ValueType> : KnownKeySerializingDictionary<string, ValueType>
    {
        public StringKeyedValueSerializingDictionary(Serializer saveSerializer, string saveIdPrefix) : base(saveSerializer, saveIdPrefix)
        {
        }

        /// <summary>
        /// One shared zero-length array is returned by every call to GetFullKeyList.
        /// </summary>
        private static string[] emptyList = new string[0];

        protected override bool TryParseKeyType(string str, out string val)
        {
            // Careful, string is a ref type and want avoid garbage.
            val = (str != null) ? str : string.Empty;
            // Parsing never fails; a null key becomes the empty string.
            return true;
        }

        protected override bool IsUsingKeyListSerialization()
        {
            return false;
        }

        protected override string[] GetFullKeyList()
        {
            return emptyList;
        }

        public override void Save()
        {
            SaveAllLoadedValues();
        }

        public override void Load()
        {
            string message = "StringKeyedValueSerializingDictionary.Load() is a non-operation and not allowed!";
            throw new Exception(message);
        }

        public override void Reset()
        {
            DeleteAllLoadedValues();
            Clear();
        }
    }    
}
