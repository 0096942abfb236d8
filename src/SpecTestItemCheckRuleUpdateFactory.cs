/*
 * Builds the command that updates one stored check rule and maps its parameter names back to
 * entity properties. Unlike the insert factory, it sends the key as an in-parameter that
 * identifies the row, and it has no out-parameter and no step after execution. Each nullable field
 * is sent as a parameter without a value when null and with its value otherwise, so every
 * parameter is present on every call.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using global::BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal class SpecTestItemCheckRuleUpdateFactory : IUpdateFactory<SpecTestItemCheckRule>
    {
        public DbCommand ConstructUpdateCommand(Database db, SpecTestItemCheckRule specTestItemCheckRule)
        {
            // Get db command
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateSpecTestItemCheckRule");
            // Add in-parameters
            db.AddInParameter(dbCommand, "specTestItemCheckRuleID", DbType.Int32, specTestItemCheckRule.SpecTestItemCheckRuleID);
            db.AddInParameter(dbCommand, "specID", DbType.Int32, specTestItemCheckRule.SpecID);
            // A null DisplayOrder still adds displayOrder, just with no value, while a value such
            // as 2 is sent as Int16 2. The remaining fields repeat this null-or-value rule with
            // their own types.
            if (specTestItemCheckRule.DisplayOrder == null)
            {
                db.AddInParameter(dbCommand, "displayOrder", DbType.Int16);
            }
            else
            {
                db.AddInParameter(dbCommand, "displayOrder", DbType.Int16, specTestItemCheckRule.DisplayOrder);
            }

            if (specTestItemCheckRule.Action == null)
            {
                db.AddInParameter(dbCommand, "action", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "action", DbType.String, specTestItemCheckRule.Action);
            }

            if (specTestItemCheckRule.ActionType == null)
            {
                db.AddInParameter(dbCommand, "actionType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "actionType", DbType.String, specTestItemCheckRule.ActionType);
            }

            if (specTestItemCheckRule.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, specTestItemCheckRule.Flags);
            }

            // The creation fields are sent too, as the entity holds them, so whatever values it
            // carries reach the procedure along with the update.
            if (specTestItemCheckRule.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, specTestItemCheckRule.CreatedBy);
            }

            if (specTestItemCheckRule.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, specTestItemCheckRule.CreatedOn);
            }

            if (specTestItemCheckRule.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, specTestItemCheckRule.LastUpdatedBy);
            }

            // LastUpdatedOn is sent as the entity holds it; nothing here sets the current time.
            if (specTestItemCheckRule.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, specTestItemCheckRule.LastUpdatedOn);
            }

            return dbCommand;
        }

        /// <summary>
        /// Called with the parameter name a database error reports. Names match case-sensitively,
        /// and the ten names are the same as in the insert factory's list.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "specTestItemCheckRuleID": return "SpecTestItemCheckRuleID";
                case "specID": return "SpecID";
                case "displayOrder": return "DisplayOrder";
                case "action": return "Action";
                case "actionType": return "ActionType";
                case "flags": return "Flags";
                case "createdBy": return "CreatedBy";
                case "createdOn": return "CreatedOn";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
