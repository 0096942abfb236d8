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
    /// Factory that constructs database commands and parameters for inserting a
    /// SQCActionRule instance into the database.
    /// </summary>
    /// <remarks>
    /// This class was auto-generated on 9/21/2011 3:58:55 PM by abstract factory generation tool.
    /// </remarks>
    internal sealed class SQCActionRuleInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SQCActionRule>
    {
        #region IInsertFactory<SQCActionRule> Members
        /// <summary>
        /// Constructs a database command used for inserting the given instance into the database.
        /// </summary>
        /// <param name="db">A entlib Database instance.  Used to create command and set parameters.</param>
        /// <param name="sQCActionRule">The instance of the SQCActionRule to insert.</param>
        /// <returns>A fully configured DbCommand instance.</returns>
        public DbCommand ConstructInsertCommand(Database db, SQCActionRule sQCActionRule)
        {
            // Every field is sent on insert, a null one as a parameter with no value, so the
            // procedure always receives the same parameter set.
            DbCommand command = db.GetStoredProcCommand("InsertSQCActionRule");
            if (!sQCActionRule.StageID.HasValue)
            {
                // Adding the parameter without a value keeps the stored-procedure signature
                // complete when StageID is null.
                db.AddInParameter(command, "stageID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "stageID", DbType.Int32, sQCActionRule.StageID);
            }
            if (sQCActionRule.Name == null)
            {
                // A null Name is sent as a parameter without a value rather than left out.
                db.AddInParameter(command, "name", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "name", DbType.String, sQCActionRule.Name);
            }
            if (!sQCActionRule.DivisionID.HasValue)
            {
                // DivisionID is a short, so it is sent as Int16 to match the entity's type.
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
            if (!sQCActionRule.Active.HasValue)
            {
                // A null Active is sent without a value; the procedure sees the parameter but no
                // flag.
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
                // CreatedOn and LastUpdatedOn are sent from the entity as they stand, so the
                // caller is responsible for filling them in.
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

            // The new identifier comes back through this output parameter of size 4, the width of
            // an Int32, and is read after execution by SetNewID.
            db.AddOutParameter(command, "sQCActionRuleID", DbType.Int32, 4);
            return command;
        }

        /// <summary>
        /// Sets the newly generated ID of the given SQCActionRule from the database using the
        /// given DbCommand.
        /// </summary>
        /// <remarks>
        /// This description was auto-generated on 9/21/2011 3:58:55 PM by abstract factory generation tool.
        /// </remarks>
        /// <param name="db">A entlib Database instance.  Used to get output parameter value.</param>
        /// <param name="command">A DbCommand that includes finished insert operation.</param>
        /// <param name="sQCActionRule">The object to set the new ID on.</param>
        public void SetNewID(Database db, DbCommand command, SQCActionRule sQCActionRule)
        {
            // The name here differs from the output parameter only in its first letter, so the
            // lookup has to match regardless of that case; the cast throws if the value is DBNull.
            int newId = (int)db.GetParameterValue(command, "SQCActionRuleID");
            sQCActionRule.SQCActionRuleID = newId;
        }
        #endregion

        /// <summary>
        /// Maps the db query or parameter name to a corresponding SQCActionRule property.
        /// </summary>
        /// <param name="dbParameter">The db parameter name to map.</param>
        /// <returns>The corresponding SQCActionRule property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Keys are the camel-case parameter names used when the command is built, so a
            // validation message from the procedure must name a field exactly this way.
            switch (dbParameter)
            {
                // The identifier is listed even though insert only returns it, so an error naming
                // it can still be mapped.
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
                    // A name not in this list makes the mapping throw, which replaces the intended
                    // validation exception with an ArgumentException.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
