using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Delete Factory

    /// <summary>
    /// Class constructing a Delete Command for the SpecSampleCheckRule table
    /// </summary>
    internal sealed class SpecSampleCheckRuleDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<SpecSampleCheckRule> Members

        /// <summary>
        /// Factory method to construct a delete command for the SpecSampleCheckRule
        /// </summary>
        /// <param name="db">Instance of the Database</param>
        /// <param name="SpecSampleCheckRuleID">Id of the SpecSampleCheckRule 
        /// to be deleted</param>
        /// <returns>Delete command</returns>
        public DbCommand ConstructDeleteCommand(Database db, int SpecSampleCheckRuleID)
        {
            // The command deletes by key only; whether a missing ID is an error is decided by the
            // procedure.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteSpecSampleCheckRule");

            // The name's upper-case first letter must stay in step with the mapper below.
            db.AddInParameter(dbCommand, "SpecSampleCheckRuleID", DbType.Int32, SpecSampleCheckRuleID);
    
            return dbCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the name of a parameter from a database operation to the name of the corresponding property 
        /// on the business entity.
        /// </summary>
        /// <param name="dbParameter">Name of the database parameter</param>
        /// <returns>Name of the entity property</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The exact, case-sensitive spelling is required; any other name throws.
            if (dbParameter == "SpecSampleCheckRuleID")
            {
                return "SpecSampleCheckRuleID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion

        #endregion
    }
}
