/*
 * Builds the UpdateSpecGroupRule stored-procedure command from a SpecGroupRule. It also maps
 * procedure parameter names back to entity property names for the repository's SQL error handling.
 * Unlike the insert command, the key goes in as an input and nothing comes back out, so the entity
 * must already carry the row's SpecGroupRuleID. The parameter names and the name map match the
 * insert factory except for the key's direction.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory for updating SpecGroupRule business entities.
    /// </summary>
    internal class SpecGroupRuleUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SpecGroupRule>
    {
        #region Constructors

        /// <summary>
        /// The factory holds no state; SpecGroupRuleRepository.Save creates a new one on each call.
        /// </summary>
        public SpecGroupRuleUpdateFactory()
        {
        }
        #endregion Constructors

        #region IUpdateFactory Members
        /// <summary>
        /// Constructs the update command.
        /// </summary>
        /// <param name="db">The db object.</param>
        /// <param name="specGroupRule">The SpecGroupRule object.</param>
        /// <returns>A generated update command.</returns>
        public DbCommand ConstructUpdateCommand(Database db, SpecGroupRule specGroupRule)
        {
            // Only builds the command; executing it and any error it raises are handled by the
            // caller.
            var command = db.GetStoredProcCommand("UpdateSpecGroupRule");

            // The key tells the procedure which row to change. Like SpecID, it is sent without a
            // null check, so whatever the entity holds is used.
            db.AddInParameter(command, "specGroupRuleID", DbType.Int32, specGroupRule.SpecGroupRuleID);
            db.AddInParameter(command, "specID", DbType.Int32, specGroupRule.SpecID);
            db.AddInParameter(command, "name", DbType.String,
                specGroupRule.Name == null ? DBNull.Value : specGroupRule.Name);
            // The same Int16 width as the insert command and the SpecGroupRule row reader, so
            // DisplayOrder makes the round trip unchanged.
            db.AddInParameter(command, "displayOrder", DbType.Int16,
                specGroupRule.DisplayOrder == null
                    ? DBNull.Value
                    : specGroupRule.DisplayOrder);
            db.AddInParameter(command, "flags", DbType.Int32,
                specGroupRule.Flags == null ? DBNull.Value : specGroupRule.Flags);
            // The creation audit pair is sent on update as well, taken from the entity as it
            // stands rather than reloaded.
            db.AddInParameter(command, "createdBy", DbType.String,
                specGroupRule.CreatedBy == null ? DBNull.Value : specGroupRule.CreatedBy);
            db.AddInParameter(command, "createdOn", DbType.DateTime,
                specGroupRule.CreatedOn == null ? DBNull.Value : specGroupRule.CreatedOn);
            db.AddInParameter(command, "lastUpdatedBy", DbType.String,
                specGroupRule.LastUpdatedBy == null
                    ? DBNull.Value
                    : specGroupRule.LastUpdatedBy);
            db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime,
                specGroupRule.LastUpdatedOn == null
                    ? DBNull.Value
                    : specGroupRule.LastUpdatedOn);
            // Every parameter is an input, so there is nothing to read back after the update runs.
            return command;
        }
        #endregion IUpdateFactory Members

        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// Maps the name of the database parameter.
        /// </summary>
        /// <param name="dbParameter">The name of the tbe database parameter.</param>
        /// <returns>The business entity property name linked to the DB parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Used after a user-raised error, for example text "name:..." is split at the colon,
            // and "name" maps to "Name" for the validation exception.
            switch (dbParameter)
            {
                case "specGroupRuleID":
                    return "SpecGroupRuleID";
                case "specID":
                    return "SpecID";
                case "name":
                    return "Name";
                case "displayOrder":
                    return "DisplayOrder";
                case "flags":
                    return "Flags";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
            }
            // An unmatched name raises ArgumentException, which stops the error translation from
            // producing a property name.
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion IDbToBusinessEntityNameMapper Members
    } //End of Factory
} //end of namespace
