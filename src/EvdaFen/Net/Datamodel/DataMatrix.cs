namespace EvdaFen.Net.Datamodel
{
	/// <summary>
	/// A table of rows that a data model request answers with.
	/// </summary>
	public class DataMatrix
	{
	}

	/// <summary>
	/// Generic form of DataMatrix, typed by its row type TDMRow; it adds no members.
	/// </summary>
	public class DataMatrix<TDMRow> : DataMatrix
	{
	}
}
