/*
 * Builds the UpdateStandardItemJobHistory stored-procedure call from a StandardItemJobHistory. It
 * also maps the procedure's parameter names back to entity properties when the repository's Save
 * reports a validation error. All five values, including the entity's own ID, are sent without
 * null checks. The mapper covers exactly those five names and nothing else.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal class StandardItemJobHistoryUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<StandardItemJobHistory>
    {
        /// <summary>
        /// Initializes an instance of the <see cref="StandardItemJobHistoryUpdateFactory" /> class.
        /// </summary>
        public StandardItemJobHistoryUpdateFactory()
        {
        }

        /// <summary>
        /// With database instance and standardItemJobHistory to create standardItemJobHistory update command
        /// </summary>
        /// <param name="db">Database instance</param>
        /// <param name="standardItemJobHistory">standardItemJobHistory instance</param>
        public DbCommand ConstructUpdateCommand(Database db, StandardItemJobHistory standardItemJobHistory)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateStandardItemJobHistory");


            // jobId is Int64 to match the 64-bit job IDs used elsewhere, while the standard item
            // and history IDs below are Int32.
            db.AddInParameter(dbCommand, "jobId", DbType.Int64, standardItemJobHistory.JobId);


            db.AddInParameter(dbCommand, "standardItemId", DbType.Int32, standardItemJobHistory.StandardItemId);


            db.AddInParameter(dbCommand, "standardItemJobHistoryId", DbType.Int32, standardItemJobHistory.StandardItemJobHistoryId);


            // DbType.Currency is a fixed-point money type with four decimal places, so
            // StandardValue must fit that type's range and scale.
            db.AddInParameter(dbCommand, "standardValue", DbType.Currency, standardItemJobHistory.StandardValue);


            // Unit is sent as a plain Int32, with no conversion here.
            db.AddInParameter(dbCommand, "unit", DbType.Int32, standardItemJobHistory.Unit);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "jobId" :
                    return "JobId";
                case "standardItemId" :
                    return "StandardItemId";
                case "standardItemJobHistoryId" :
                    return "StandardItemJobHistoryId";
                case "standardValue" :
                    return "StandardValue";
                case "unit" :
                    return "Unit";
                default:
                    // A name outside the five parameters throws. dbParameter becomes the
                    // exception's paramName, not its message.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
