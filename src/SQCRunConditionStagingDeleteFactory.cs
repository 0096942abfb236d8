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
    /// A factory class for constructing SQCRunConditionStaging delete commands.
    /// </summary>
    internal sealed class SQCRunConditionStagingDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs an instance of the SQCRunConditionStagingDeleteFactory class.
        /// </summary>
        public SQCRunConditionStagingDeleteFactory()
        {
        }

        /// <summary>
        /// Constructs a delete command.
        /// </summary>
        /// <param name="db">A database object.</param>
        /// <param name="domainObject">A domain object that contains the parameters needed to execute a 
        /// delete command.</param>
        /// <returns>A delete command.</returns>
        public DbCommand ConstructDeleteCommand(Database db, long SQCRunConditionStagingID)
        {
            // The procedure takes only the key, so deleting a row that does not exist is reported
            // only if the procedure raises an error.
            DbCommand cmdIPDSQCRunConditionStagingDelete = db.GetStoredProcCommand("DeleteSQCRunConditionStaging");

            // The name keeps the capitalised spelling and must stay identical to the case label
            // below for validation errors to map.
            db.AddInParameter(cmdIPDSQCRunConditionStagingDelete, "SQCRunConditionStagingID", DbType.Int64, SQCRunConditionStagingID);

            return cmdIPDSQCRunConditionStagingDelete;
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
