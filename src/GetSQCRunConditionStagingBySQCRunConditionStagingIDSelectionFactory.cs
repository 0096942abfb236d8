using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory class for constructing SQCRunConditionStaging select commands.
    /// </summary>
    internal sealed class GetSQCRunConditionStagingBySQCRunConditionStagingIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs an instance of the GetSQCRunConditionStagingBySQCRunConditionStagingIDSelectionFactory class.
        /// </summary>
        public GetSQCRunConditionStagingBySQCRunConditionStagingIDSelectionFactory()
        {
        }

        /// <summary>
        /// Constructs a select command.
        /// </summary>
        /// <param name="db">A database object.</param>
        /// <param name="domainObject">A object contains the search parameters.</param>
        /// <returns>A select command.</returns>
        public DbCommand ConstructSelectCommand(Database db, long SQCRunConditionStagingID)
        {
            // The procedure name must match the stored procedure exactly, because Enterprise
            // Library resolves it at execution time and a mismatch surfaces only then as a
            // SqlException.
            DbCommand cmdGetSQCRunConditionStagingBySQCRunConditionStagingID = db.GetStoredProcCommand("GetSQCRunConditionStagingBySQCRunConditionStagingID");

            // The parameter name "SQCRunConditionStagingID" keeps this capitalisation and must
            // match the case label in MapDbParameterToBusinessEntityProperty, or a validation
            // error raised for it would throw ArgumentException instead of naming the property.
            db.AddInParameter(cmdGetSQCRunConditionStagingBySQCRunConditionStagingID, "SQCRunConditionStagingID", DbType.Int64, SQCRunConditionStagingID);

            return cmdGetSQCRunConditionStagingBySQCRunConditionStagingID;
        }

        /// <summary>
        /// A method that maps a passed in via parameter to the parameter's corresponding SQCRunConditionStaging
        /// business entity property name.
        /// </summary>
        /// <param name="dbParameter">A parameter that is part of a stored procedure.</param>
        /// <returns>A SQCRunConditionStaging object property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            string mappedParameter;

            // Only names this command sends are mapped; any other name raised by the procedure
            // throws ArgumentException, which replaces the original SqlException in the
            // repository's error handler.
            switch (dbParameter)
            {
                case "SQCRunConditionStagingID":
                    mappedParameter = "SQCRunConditionStagingID";
                    break;
                default:
                    throw new System.ArgumentException
                    (
                    string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                    dbParameter
                    );
            }

            return mappedParameter;
        }
    }
}
