using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Used to construct SQLCommand that will fetch data from database
	/// </summary>
	internal sealed class GetSQCWorksheetStagingBySQCWorksheetStagingIDSelectionFactory : ISelectionFactory<long>
	{
		public GetSQCWorksheetStagingBySQCWorksheetStagingIDSelectionFactory() { }
		/// <summary>
		/// Create select command that will fetch data from database
		/// </summary>
		/// <param name="db">Database instance retrieved from connection manager</param>
		public DbCommand ConstructSelectCommand(Database db, long SQCWorksheetStagingID) 
		{
			// The parameter name is matched to the procedure's parameter and to the key in the
			// mapper below.
			DbCommand dbCommand = db.GetStoredProcCommand("GetSQCWorksheetStagingBySQCWorksheetStagingID");
			db.AddInParameter(dbCommand, "SQCWorksheetStagingID", DbType.Int64, SQCWorksheetStagingID);

			return dbCommand;
		}
		/// <summary>
		/// Map database parameter to business entity property for GetSQCWorksheetStagingBySQCWorksheetStagingID
		/// </summary>
		/// <param name="dbParameter">database parameter to map</param>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the ID parameter can be named in a validation error; any other name throws
			// ArgumentException.
			switch (dbParameter)
			{      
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
