/*
 * Reads every row of the CSV file named at construction through the base class's LINQtoCSV context
 * and file description. For each row flagged for import, it copies the conflict id and the two
 * layer ids into a new AppLibrary3DLayerConflict and creates it in the database, one row at a
 * time.
 */
using System;
using System.Collections.Generic;
using LINQtoCSV;
using OurMallGame.Models.DB;
using EvdaFen.Data;

namespace OurMallGame.CSVImporters
{
	public class AppLibrary3DLayerConflictImporter : CsvImporter 
	{

		IDictionary<string,int> ImportedCharacters;
		private int characterId = 0;

		public AppLibrary3DLayerConflictImporter (string csvFilename) 
			: base(csvFilename){}

		#region implemented abstract members of CsvImporter

		public override void Import ()
		{

			IEnumerable<AppLibrary3DLayerConflictRecord> records = csvContext.Read<AppLibrary3DLayerConflictRecord> (CsvFilePath, csvFileDescription);

			foreach (AppLibrary3DLayerConflictRecord record in records) {

				// Only rows whose Import is Y in either case pass; null, blank or any other value
				// is skipped.
				if (record.Import == null || record.Import.ToUpper () != "Y")
					continue;
	
				//validate the row
				this.Validate (record);

				//create the database row
				AppLibrary3DLayerConflict dataField = new AppLibrary3DLayerConflict () ;
				dataField.AppLibrary3DLayerConflictId = record.AppLibrary3dLayerConflictId;
				dataField.AppLibrary3DLayer1Id = record.AppLibrary3dLayer1Id;
				dataField.AppLibrary3DLayer2Id = record.AppLibrary3dLayer2Id;
				dataField.Create();

			}


		}
            
		#endregion

		private void Validate(AppLibrary3DLayerConflictRecord record)
		{
            
		}
	}
}
