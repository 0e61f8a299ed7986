/*
 * These tests check the sheet-import helpers on one-column rows: enum, int, boolean and HTML color
 * parsing. They also check how each failure adds to Import's logged error and warning counts,
 * which are asserted as running totals within each test. The constructor starts import logging for
 * every test, and the first checks in each test expect the counts to be zero.
 */
using Google2u;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class ImportTests : EngineTest
	{
		/// <summary>
		/// With only two members, any other text, such as "Plum", is an unknown entry.
		/// </summary>
		enum Fruit { Apple, Pear }

		/// <summary>A sheet row with one column, named "Value".</summary>
		class Row : IGoogle2uRow
		{
			readonly string value;
			public Row(string value) { this.value = value; }
			/// <summary>
			/// Any column other than "Value" reads as an empty cell.
			/// </summary>
			public string GetStringData(string colID) { return colID == "Value" ? value : string.Empty; }
			public override string ToString() { return "row(" + value + ")"; }
		}

		public ImportTests() { Import.StartImportLogging(); }

		[Fact]
		public void TryParseEnumOnEmptyAndUnknownEntries()
		{
			Fruit fruit = Fruit.Pear;
			// With isNonEmptyRequired false, an empty cell fails without logging; with the
			// default, the same cell logs one error.
			Assert.False(Import.TryParseEnum(new Row(""), "Value", ref fruit, isNonEmptyRequired: false));
			Assert.Equal(0, Import.loggedErrorCount);
			Assert.False(Import.TryParseEnum(new Row(""), "Value", ref fruit));
			Assert.Equal(1, Import.loggedErrorCount);

			// An unknown entry is logged by both overloads.
			Assert.False(Import.TryParseEnum(new Row("Plum"), "Value", ref fruit));
			// An unknown entry takes the count from 1 to 3, and the ref value keeps its previous
			// Pear.
			Assert.Equal(3, Import.loggedErrorCount);
			Assert.Equal(Fruit.Pear, fruit);

			Assert.True(Import.TryParseEnum(new Row("Apple"), "Value", ref fruit));
			Assert.Equal(Fruit.Apple, fruit);
			Assert.False(Import.TryParseEnum(new Row("Plum"), "Value", ref fruit, allowFailure: true));
			// With allowFailure the unknown entry logs nothing, and the count stays at 3.
			Assert.Equal(3, Import.loggedErrorCount);
		}

		[Fact]
		public void IntIsClampedToItsRangeWithAnError()
		{
			Assert.Equal(5, Import.Int(new Row("5"), "Value", 1, 10));
			Assert.Equal(0, Import.loggedErrorCount);
			// 12 is clamped to the maximum of 10, and an error is logged.
			Assert.Equal(10, Import.Int(new Row("12"), "Value", 1, 10));
			// An empty cell gives the minimum, 1, and still logs an error even when it is not
			// required.
			Assert.Equal(1, Import.Int(new Row(""), "Value", 1, 10, isNonEmptyRequired: false));
			Assert.Equal(2, Import.loggedErrorCount);
			Assert.Equal(1, Import.Int(new Row("x"), "Value", 1, 10));
			// Unparsable text gives the minimum and adds two errors, from 2 to 4.
			Assert.Equal(4, Import.loggedErrorCount);
		}

		[Fact]
		public void BooleanFailureIsOnlyAWarning()
		{
			Assert.True(Import.Boolean(new Row("TRUE"), "Value"));
			// Only the listed true form parses; "yes" and an empty cell both read as false and
			// each logs a warning instead of an error.
			Assert.False(Import.Boolean(new Row("yes"), "Value"));
			Assert.False(Import.Boolean(new Row(""), "Value"));
			Assert.Equal(0, Import.loggedErrorCount);
			Assert.Equal(2, Import.loggedWarningCount);
			Assert.Equal(2, Import.Log.Count);
		}

		[Fact]
		public void HtmlColorInItsThreeFormsAndABadOne()
		{
			Color color;
			// The leading "#" is optional, and an eight-digit form carries alpha in its last two
			// digits.
			Assert.True(Import.TryParseHtmlColor("#FF8000", out color));
			Assert.Equal((Color)new Color32(255, 128, 0, 255), color);
			Assert.True(Import.TryParseHtmlColor("FF800080", out color));
			Assert.Equal((Color)new Color32(255, 128, 0, 128), color);
			Assert.True(Import.TryParseHtmlColor("#00FF0040", out color));
			Assert.Equal((Color)new Color32(0, 255, 0, 64), color);
			// The three-digit short form is refused, and the out value is set to white.
			Assert.False(Import.TryParseHtmlColor("#F80", out color));
			Assert.Equal(Color.white, color);
		}
	}
}
