/*
 * Holds a two-row table that pairs a row name with one asset-name string, exposed through one
 * shared instance created lazily. Rows are added in the order of the rowIds values, so every
 * lookup converts a name or an enum value into an index into Rows. Name lookups that raise an
 * ArgumentException log an error and return null.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
	public sealed class RidePieces : IGoogle2uDB
	{
		public string[] rowNames = new string[]{
			"TreeCityNormal", 
			"TreeCityBoss", 
		};

		public List<RidePiecesRow> Rows = new List<RidePiecesRow>();

		private class NestedRidePieces
		{
			static NestedRidePieces()
			{
			}

			internal static readonly RidePieces instance = new RidePieces();
		}

		/// <summary>
		/// TreeCityNormal becomes Rows[0] and TreeCityBoss becomes Rows[1]; this order must match
		/// rowIds and rowNames.
		/// </summary>
		private RidePieces()
		{
			Rows.Add (new RidePiecesRow ("TreeCityNormal", "TreeCity_Ride_1")); 
			Rows.Add (new RidePiecesRow ("TreeCityBoss", "TreeCity_Ride_1_Boss")); 
		}

		public static RidePieces Instance
		{
			get
			{
				return NestedRidePieces.instance;
			}
		}

		
		public enum rowIds{
			TreeCityNormal = 0, 
			TreeCityBoss = 1, 
		}

		

		/// <summary>
		/// For "TreeCityBoss" the parse yields 1 and returns Rows[1], whose asset name is
		/// TreeCity_Ride_1_Boss; an unknown name is logged and gives null.
		/// </summary>
		public IGoogle2uRow GetGenRow( string in_RowString )
		{
			IGoogle2uRow ret = null;

			try
			{
				ret = (IGoogle2uRow) Rows[(int)(rowIds) System.Enum.Parse(typeof(rowIds), in_RowString)]; 
			}
			catch(System.ArgumentException)
			{
				Debug.LogError( in_RowString+" is not a member of the rowIds enumeration." ); 
			}



			return ret; 
		}

		public IGoogle2uRow GetGenRow( rowIds in_RowID )
		{
			IGoogle2uRow ret = null; 
			try
			{
				ret = (IGoogle2uRow) Rows[(int)in_RowID]; 
			}
			catch(System.Collections.Generic.KeyNotFoundException e)
			{
				Debug.LogError( in_RowID + " not found: " + e.Message ); 
			}

			return ret; 
		}

		public RidePiecesRow GetRow( rowIds in_RowID )
		{
			RidePiecesRow ret = null; 
			try
			{
				ret = Rows[(int)in_RowID]; 
			}
			catch(System.Collections.Generic.KeyNotFoundException e)
			{
				Debug.LogError( in_RowID + " not found: " + e.Message ); 
			}

			return ret; 
		}


		public RidePiecesRow GetRow( string in_RowString )
		{
			RidePiecesRow ret = null;

			try
			{
				ret = Rows[(int)(rowIds) System.Enum.Parse(typeof(rowIds), in_RowString)]; 
			}
			catch(System.ArgumentException)
			{
				Debug.LogError( in_RowString+" is not a member of the rowIds enumeration." ); 
			}



			return ret; 
		}

	} // public sealed class RidePieces
} // namespace
