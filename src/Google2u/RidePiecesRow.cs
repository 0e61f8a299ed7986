/*
 * Stores one trimmed asset name per row and exposes it either by column index 0 or by the column
 * name "AssetName"; any other index or name yields an empty string.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace Google2u
{
	[System.Serializable]
	public class RidePiecesRow : IGoogle2uRow
	{
		public string _AssetName;

		private static Dictionary<string, int> colIndexMap;

		/// <summary>
		/// The id argument is not stored, and a null asset name would throw on Trim.
		/// </summary>
		public RidePiecesRow (string __Id, string __AssetName)
		{
			_AssetName = __AssetName.Trim ();
		}

		public int Length {
			get { return 1; }
		}

		public string this [int i] {
			get {
				return GetStringDataByIndex (i);
			}
		}

		public string GetStringDataByIndex (int index)
		{
			string ret = string.Empty;

			switch (index) {
			case 0:
				ret = _AssetName.ToString ();
				break;
			}

			return ret;
		}

		public string GetStringData (string colID)
		{
			string ret = string.Empty;

			switch (colID) {
			case "AssetName":
				ret = _AssetName.ToString ();
				break;
			}

			return ret;
		}

		/// <summary>
		/// Produces, for example, "{AssetName : TreeCity_Ride_1} ", ending in a trailing space.
		/// </summary>
		public override string ToString ()
		{
			string s = string.Empty;
			s += "{AssetName : " + _AssetName.ToString () + "} ";

			return s;
		}
	}
}
