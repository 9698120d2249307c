namespace App.Loader
{
	/// <summary>
	/// Stand-in for the program's own string table, which is kept encrypted and is not part of
	/// this source. dt answers the index itself as text (dt(4393) gives "4393"), so entries that
	/// share an index show the same text.
	/// </summary>
	internal static class StringTable
	{
		internal static string dt(int index)
		{
			return index.ToString();
		}
	}
}
