namespace EvdaFen.Net.Datamodel
{
	/// <summary>
	/// Generic form of DataMatrix, typed by its row type TDMRow; it adds no members.
	/// </summary>
	public class DataMatrix<TDMRow> : DataMatrix
	{
	}
}
