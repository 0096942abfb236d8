using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory for deleting SpecGroupRule business entities from the database using a stored procedure.
    /// </summary>
    internal sealed class
        SpecGroupRuleDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SpecGroupRuleDeleteFactory"/> class.
        /// </summary>
        public SpecGroupRuleDeleteFactory()
        {
        }
        #endregion Constructors

        #region IDeleteFactory Members
        /// <summary>
        /// Only the key is sent, and whether a missing ID is an error is decided by the
        /// DeleteSpecGroupRule procedure.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int SpecGroupRuleID)
        {
            var command = db.GetStoredProcCommand("DeleteSpecGroupRule");
            db.AddInParameter(command, "SpecGroupRuleID", DbType.Int32, SpecGroupRuleID);
            return command;
        }
        #endregion

        #region IDbToBusinessEntitiyPropertyNameMapper Members

        /// <summary>
        /// Maps the name of the database parameter.
        /// </summary>
        /// <param name="dbParameter">The name of the tbe database parameter.</param>
        /// <returns>The business entity property name linked to the DB parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The name must match the database error text exactly, case included, because a plain
            // == comparison is used.
            if (dbParameter == "SpecGroupRuleID") return "SpecGroupRuleID";
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                dbParameter);
        }
        #endregion

    } //End of Delete Factory
} //end of namespace
