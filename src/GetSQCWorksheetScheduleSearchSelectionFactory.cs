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
    /// Selection factory for at Get SQCWorksheetSchedule Search: An object that builds the select command for GetSQCWorksheetScheduleSearchFactory
    /// </summary>
    /// <remarks>This class is automatically generated.</remarks>
	internal sealed class GetSQCWorksheetScheduleSearchSelectionFactory :  ISelectionFactory<GetSQCWorksheetScheduleSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructs a select command for the GetSQCWorksheetScheduleSearch: GetSQCWorksheetScheduleSearchSelection StoredProcedure.
		/// </summary>
		/// <param name="db">A database instance that is used to setup the stored procedure.</param>/// <param name="GetSQCWorksheetScheduleSearchIdentity.SQCWorksheetScheduleID">Search by SQCWorksheetScheduleID </param>/// <param name="GetSQCWorksheetScheduleSearchIdentity.Name">Search by Name </param>/// <param name="GetSQCWorksheetScheduleSearchIdentity.Description">Search by Description </param>/// <param name="GetSQCWorksheetScheduleSearchIdentity.Active">Search by Active </param>/// <param name="GetSQCWorksheetScheduleSearchIdentity.LocationID">Search by LocationID </param>/// <param name="GetSQCWorksheetScheduleSearchIdentity.DivisionID">Search by DivisionID </param>/// <param name="GetSQCWorksheetScheduleSearchIdentity.CurrentPage">CurrentPage</param>/// <param name="GetSQCWorksheetScheduleSearchIdentity.PageSize">PageSize</param>/// <param name="GetSQCWorksheetScheduleSearchIdentity.SortBy">SortBy</param>
        public DbCommand ConstructSelectCommand(Database db, GetSQCWorksheetScheduleSearchIdentity domainObject)
		{	
			DbCommand command = db.GetStoredProcCommand( "GetSQCWorksheetScheduleSearch" );

			// Nullable criteria are passed as they are, so a null value reaches the procedure as a
			// parameter with no value. How that is matched depends on the procedure.
			db.AddInParameter(command, "sQCWorksheetScheduleID", DbType.Int64, domainObject.SQCWorksheetScheduleID);
			db.AddInParameter(command, "name", DbType.String, domainObject.Name);
			db.AddInParameter(command, "description", DbType.String, domainObject.Description);
			db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			// SortBy goes to the procedure as a plain string value. Which values are accepted is
			// decided by the procedure.
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

			return command;
		}
		/// <summary>
		/// Map the parameter names for the GetSQCWorksheetScheduleSearch: GetSQCWorksheetScheduleSearchSelection stored procedure to corresponding  field in the SQCWorksheetSchedule business entity
		/// </summary>
		/// <param name="dbParameter">The dbParameter that the parameter name should be related to in certain cases.</param>
		/// <returns>Use the parameter name found in the SQCWorksheetSchedule business entity.</returns>
		public string MapDbParameterToBusinessEntityProperty( string dbParameter )
		{
			// These names must match the parameter names in ConstructSelectCommand, including the
			// lower-case first letter.
			switch(dbParameter)
			{
                case "sQCWorksheetScheduleID":
                    return "SQCWorksheetScheduleID";
                case "name":
                    return "Name";
                case "description":
                    return "Description";
                case "active":
                    return "Active";
                case "locationID":
                    return "LocationID";
                case "divisionID":
                    return "DivisionID";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
				default:
				{
					// Developer, either you spelt the name of the parameter wrong or this is not the right class.
					throw new ArgumentException( String.Format( CultureInfo.CurrentCulture, GenericResources.InvalidParameterName ), dbParameter );
				}
			}
		}
	}
}
