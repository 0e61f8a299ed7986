// Stand-in of the sheet plug-in's runtime interfaces: what a generated row and a generated table
// (database) of the sheets offer to their callers.
namespace Google2u
{
	public interface IGoogle2uRow
	{
		string GetStringData(string colID);
	}

	public interface IGoogle2uDB
	{
		IGoogle2uRow GetGenRow(string rowString);
	}
}
