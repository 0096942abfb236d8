using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is responsible for building the Delete command required to delete this SQCWorksheetSchedule from the database using the Microsoft Enterprise Library.
    /// </summary>
    /// <remarks>This class is automatically generated.</remarks>
	internal sealed class SQCWorksheetScheduleDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
	{

		/// <summary>
		/// This method creates a delete command based on the given Microsoft Enterprise Library Database object.
		/// </summary>
        /// <param name="db">Instance of the Microsoft Enterprise Library Database object that is used to create the instance of the command</param>
		/// <param name="SQCWorksheetScheduleID">SQCWorksheetScheduleID identifier that can be used to identify the SQCWorksheetSchedule to be deleted in the database.</param>
		public DbCommand ConstructDeleteCommand(Database db, long SQCWorksheetScheduleID)
		{
			// The delete is by key only, and the key is always given.
			DbCommand command = db.GetStoredProcCommand( "DeleteSQCWorksheetSchedule" );

			db.AddInParameter(command, "SQCWorksheetScheduleID", DbType.Int64, SQCWorksheetScheduleID);

			return command;
		}

		/// <summary>
		/// This method takes in a field name for the SQCWorksheetSchedule business entity and correlates it to the corresponding stored procedure parameter name.
		/// </summary>
		/// <param name="dbParameter">The name of the database procedure parameter.</param>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the key parameter is mapped. Other names throw ArgumentException.
			switch(dbParameter)
			{
				case "SQCWorksheetScheduleID":
				{
					return "SQCWorksheetScheduleID";
				}
				default:
				{
					// Developer, either you spelt the name of the parameter wrong or this is not the right class.
					throw new ArgumentException( String.Format( CultureInfo.CurrentCulture, GenericResources.InvalidParameterName ), dbParameter );
				}
			}
		}

	}
}
