/*
 * Builds the UpdateSQCActionRule stored-procedure command from an SQCActionRule, and maps
 * parameter names from database validation errors back to SQCActionRule property names. The
 * repository's Save passes this factory to the base Save call. If a SqlException follows, the
 * repository's HandleSqlException uses this same instance as the name mapper, so both members must
 * agree on parameter spelling.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using global::BraveNor.LIMS.DAL.BusinessEntities;
    using global::BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;


    /// <summary>
    /// Factory that constructs database commands and parameters for updating a
    /// SQCActionRule instance in the database.
    /// </summary>
    /// <remarks>
    /// This class was auto-generated on 9/21/2011 3:58:55 PM by abstract factory generation tool.
    /// </remarks>
    internal class SQCActionRuleUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SQCActionRule>
    {
        #region ConstructUpdateCommand

        /// <summary>
        /// Constructs a database command used for updating given SQCActionRule instance in the database.
        /// </summary>
        /// <param name="db">A entlib Database instance.  Used to create command and set parameters.</param>
        /// <param name="sQCActionRule">The instance of the SQCActionRule to update.</param>
        /// <returns>A fully configured DbCommand instance.</returns>
        public DbCommand ConstructUpdateCommand(Database db, SQCActionRule sQCActionRule)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateSQCActionRule");

            // The key is always sent with its value and is not checked for null or zero. Unlike
            // the insert factory, there is no output parameter here, because the row's ID is an
            // input.
            db.AddInParameter(command, "sQCActionRuleID", DbType.Int32, sQCActionRule.SQCActionRuleID);
            // Each optional property follows the same pattern. When it is null, the parameter is
            // declared without a value; otherwise the value is passed. Either way all eleven
            // parameters are present on every command. For example, StageID null and Name "X" give
            // a valueless stageID and name = "X".
            if (!sQCActionRule.StageID.HasValue)
            {
                db.AddInParameter(command, "stageID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "stageID", DbType.Int32, sQCActionRule.StageID);
            }
            // Reference-typed strings are tested against null rather than with HasValue. An empty
            // string still takes the valued branch.
            if (sQCActionRule.Name == null)
            {
                db.AddInParameter(command, "name", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "name", DbType.String, sQCActionRule.Name);
            }
            // DivisionID is sent as Int16, matching the short type the rest of the data layer uses
            // for division IDs.
            if (!sQCActionRule.DivisionID.HasValue)
            {
                db.AddInParameter(command, "divisionID", DbType.Int16);
            }
            else
            {
                db.AddInParameter(command, "divisionID", DbType.Int16, sQCActionRule.DivisionID);
            }
            if (!sQCActionRule.LocationID.HasValue)
            {
                db.AddInParameter(command, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "locationID", DbType.Int32, sQCActionRule.LocationID);
            }
            // Active is the only Boolean parameter. A null here is declared without a value rather
            // than sent as false.
            if (!sQCActionRule.Active.HasValue)
            {
                db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "active", DbType.Boolean, sQCActionRule.Active);
            }
            if (!sQCActionRule.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, sQCActionRule.Flags);
            }
            if (!sQCActionRule.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, sQCActionRule.CreatedOn);
            }
            if (sQCActionRule.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, sQCActionRule.CreatedBy);
            }
            if (!sQCActionRule.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, sQCActionRule.LastUpdatedOn);
            }
            if (sQCActionRule.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, sQCActionRule.LastUpdatedBy);
            }

            // The command is returned unexecuted. Running it is left to the caller.
            return command;
        }

        #endregion

        #region MapDbParameterToBusinessEntityProperty

        /// <summary>
        /// Maps the db query or parameter name to a corresponding SQCActionRule property.
        /// </summary>
        /// <param name="dbParameter">The db parameter name to map.</param>
        /// <returns>The corresponding SQCActionRule property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The repository splits the first SQL error message at ':' and passes the left part
            // here. For example, "name:Required" maps to "Name", and "Required" becomes the
            // validation message. Matching is case-sensitive, so the keys must match the
            // lower-first names used in ConstructUpdateCommand.
            switch (dbParameter)
            {
                case "sQCActionRuleID":
                    return "SQCActionRuleID";
                case "stageID":
                    return "StageID";
                case "name":
                    return "Name";
                case "divisionID":
                    return "DivisionID";
                case "locationID":
                    return "LocationID";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                default:
                    // An unrecognised name, null included, throws ArgumentException with the name
                    // as the parameter name. Inside HandleSqlException this replaces the
                    // validation exception that would otherwise be thrown.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                                                dbParameter);
            }
        }
        #endregion
    }
}
