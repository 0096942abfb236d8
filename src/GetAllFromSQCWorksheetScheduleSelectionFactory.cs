using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory for at Get All from SQCWorksheetSchedule: An object that builds the select command for GetAllFromSQCWorksheetScheduleSelectionFactory
    /// </summary>
    /// <remarks>This class is automatically generated.</remarks>
	internal sealed class GetAllFromSQCWorksheetScheduleSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructs a select command for the GetAllFromSQCWorksheetSchedule: GetAllFromSQCWorksheetScheduleSelection StoredProcedure.
		/// </summary>
		/// <param name="db">A database instance that is used to setup the stored procedure.</param>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{	
			// The procedure takes no parameters, so the identity argument is not used.
			return db.GetStoredProcCommand( "GetAllFromSQCWorksheetSchedule" );
		}
		/// <summary>
		/// Map the parameter names for the GetAllFromSQCWorksheetSchedule: GetAllFromSQCWorksheetScheduleSelection stored procedure to corresponding  field in the SQCWorksheetSchedule business entity
		/// </summary>
		/// <param name="dbParameter">The dbParameter that the parameter name should be related to in certain cases.</param>
		/// <returns>Use the parameter name found in the SQCWorksheetSchedule business entity.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Developer, either you spelt the name of the parameter wrong or this is not the right class.
			throw new ArgumentException( String.Format( CultureInfo.CurrentCulture, GenericResources.InvalidParameterName ), dbParameter );
		}

	}
}
