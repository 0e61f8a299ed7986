using Google2u;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The sheet import: fills the data tables from the generated sheets of Google2u through the
	/// helpers of Import, as the importer did in the editor. Each table has its own part, in the
	/// files SheetImport.*.cs. Errors and warnings are counted in Import.loggedErrorCount and
	/// loggedWarningCount.
	/// </summary>
	public static partial class SheetImport
	{
		/// <summary>
		/// A table asset of the given type, named as its type, for the index.
		/// </summary>
		static T CreateTable<T>() where T : ScriptableObject
		{
			T table = ScriptableObject.CreateInstance<T>();
			table.name = typeof(T).Name;
			return table;
		}
	}
}
