using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Selection Factory


    /// <summary>
    /// Factory to construct a query to select a particula record from SpecSampleCheckRule table
    /// </summary>
    /// <remarks>
    /// 
    /// The stored procedure 'GetSpecSampleCheckRuleBySpecSampleCheckRuleID' requires only one parameter:
    /// 
    ///     <param name="SpecSampleCheckRuleID">SpecSampleCheckRuleID</param>
    ///     
    /// The name of the all parameters match the name of the properties
    /// 
    /// </remarks>
    internal sealed class GetSpecSampleCheckRuleBySpecSampleCheckRuleIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory<SpecSampleCheckRule> Members

        /// <summary>
        /// Factory method to construct a select command for the SpecSampleCheckRule
        /// </summary>
        /// <param name="db">Instance of the Database</param>
        /// <param name="SpecSampleCheckRuleID">SpecSampleCheckRuleIDfrom which select the SpecSampleCheckRule</param>
        /// <returns>Select command</returns>
        public DbCommand ConstructSelectCommand(Database db, int SpecSampleCheckRuleID)
        {
            // The stored procedure name must match the database object exactly, since the command
            // text is the name alone.
            DbCommand dbCommand = db.GetStoredProcCommand("GetSpecSampleCheckRuleBySpecSampleCheckRuleID");

            // The parameter name here must agree with the mapper below; the mapper recognises only
            // this exact string and is case-sensitive.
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
            // The comparison is ordinal and case-sensitive, so "specSampleCheckRuleID" with a
            // lower-case first letter falls through to the exception.
            if (dbParameter == "SpecSampleCheckRuleID")
            {
                return "SpecSampleCheckRuleID";
            }
            // Any other name throws ArgumentException, with the offending name passed as the
            // parameter name so it appears in the message.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion

        #endregion
    }
}
