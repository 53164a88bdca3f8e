/*
 * Maps one CSV row of layer-conflict data by column name; the Import column decides whether the
 * importer copies that row into the database.
 */
using LINQtoCSV;

public class AppLibrary3DLayerConflictRecord
{
	#region Columns

	[CsvColumn( CanBeNull=true, Name="Import")]
	public string Import{get;set;}

	[CsvColumn( CanBeNull=true, Name="AppLibrary3dLayerConflictId")]
	public int AppLibrary3dLayerConflictId{ get; set; } 

	[CsvColumn( CanBeNull=true, Name="AppLibrary3dLayer1Id")]
	public int AppLibrary3dLayer1Id{ get; set; } 

	[CsvColumn( CanBeNull=true, Name="AppLibrary3dLayer2Id")]
	public int AppLibrary3dLayer2Id{ get; set; } 

	#endregion
}
