using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Used to delete rows in database
	/// </summary>
	internal sealed class SQCWorksheetStagingDeleteFactory : IDeleteFactory<long>
	{
		public SQCWorksheetStagingDeleteFactory() { }
		/// <summary>
		/// Create command to delete rows from database
		/// </summary>
		/// <param name="db">Database instance retrieved from connection manager</param>
		/// <param name="SQCWorksheetStagingID">SQCWorksheetStagingID of row to delete in database</param>
		public DbCommand ConstructDeleteCommand(Database db, long SQCWorksheetStagingID)
		{
			// Only the ID is sent; whether the row exists is up to the procedure.
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteSQCWorksheetStaging");
			db.AddInParameter(dbCommand, "SQCWorksheetStagingID", DbType.Int64,
			                  SQCWorksheetStagingID);
			return dbCommand;
		}
		/// <summary>
		/// Map database parameter to business entity property for SQCWorksheetStaging
		/// </summary>
		/// <param name="dbParameter">database parameter to map</param>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{      
				// The key must match the parameter name above exactly, case included.
				case "SQCWorksheetStagingID" : 
					return "SQCWorksheetStagingID";
				

				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
					                                            GenericResources.InvalidParameterName),
					                                          dbParameter);
			}
		}
	}
}
