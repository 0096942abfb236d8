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
    /// Selection factory for at Get SQCWorksheetSchedule By SQCWorksheetScheduleID: An object that builds the select command for GetSQCWorksheetScheduleBySQCWorksheetScheduleIDFactory
    /// </summary>
    /// <remarks>This class is automatically generated.</remarks>
    internal sealed class GetSQCWorksheetScheduleBySQCWorksheetScheduleIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a select command for the GetSQCWorksheetScheduleBySQCWorksheetScheduleID: GetSQCWorksheetScheduleBySQCWorksheetScheduleIDSelection StoredProcedure.
        /// </summary>
        /// <param name="db">A database instance that is used to setup the stored procedure.</param>/// <param name="sQCWorksheetScheduleID">SQCWorksheetScheduleID</param>
        public DbCommand ConstructSelectCommand(Database db, long SQCWorksheetScheduleID)
        {
            // The parameter name must match the procedure's parameter name exactly.
            DbCommand command = db.GetStoredProcCommand("GetSQCWorksheetScheduleBySQCWorksheetScheduleID");

            // The ID is passed as a non-nullable long, so a value is always sent.
            db.AddInParameter(command, "SQCWorksheetScheduleID", DbType.Int64, SQCWorksheetScheduleID);
            return command;
        }
        /// <summary>
        /// Map the parameter names for the GetSQCWorksheetScheduleBySQCWorksheetScheduleID: GetSQCWorksheetScheduleBySQCWorksheetScheduleIDSelection stored procedure to corresponding  field in the SQCWorksheetSchedule business entity
        /// </summary>
        /// <param name="dbParameter">The dbParameter that the parameter name should be related to in certain cases.</param>
        /// <returns>Use the parameter name found in the SQCWorksheetSchedule business entity.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the single key parameter is known. Any other name throws ArgumentException.
            switch (dbParameter)
            {
                case "SQCWorksheetScheduleID":
                    return "SQCWorksheetScheduleID";
                default:
                    // Developer, either you spelt the name of the parameter wrong or this is not the right class.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

    }
}
