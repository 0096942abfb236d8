/*
 * Builds the command that inserts one check rule and carries its new key back.
 * ConstructInsertCommand adds an in-parameter for each stored field, with no value where the field
 * is null, plus an Int32 out-parameter for the key. After the command has run, SetNewID copies
 * that out-parameter onto the entity. The switch maps each camelCase parameter name to its
 * PascalCase property name, so a database error about a parameter can be reported against the
 * property.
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

    internal sealed class SpecTestItemCheckRuleInsertFactory : IInsertFactory<SpecTestItemCheckRule>
    {
        public DbCommand ConstructInsertCommand(Database db, SpecTestItemCheckRule specTestItemCheckRule)
        {
            // Get db command
            DbCommand dbCommand = db.GetStoredProcCommand("InsertSpecTestItemCheckRule");
            // Add in-parameters
            db.AddInParameter(dbCommand, "specID", DbType.Int32, specTestItemCheckRule.SpecID);
            // Each nullable field follows the same rule: null adds the parameter without a value,
            // and otherwise the value is attached. For example, a DisplayOrder of 3 is sent as
            // Int16 3, while a null DisplayOrder still adds displayOrder, but with no value.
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

            // CreatedBy and the other audit fields are sent as the entity holds them; nothing here
            // fills in a user or a timestamp.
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

            if (specTestItemCheckRule.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, specTestItemCheckRule.LastUpdatedOn);
            }

            // Size 4 is the byte width of an Int32; this parameter holds the generated key once
            // the command has run.
            db.AddOutParameter(dbCommand, "specTestItemCheckRuleID", DbType.Int32, 4);
            return dbCommand;
        }

        /// <summary>
        /// Must be called only after the command has executed, since the out-parameter has no value
        /// before then. A NULL result makes the int cast throw.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, SpecTestItemCheckRule specTestItemCheckRule)
        {
            // Get new identity
            int newIdentity = (int)db.GetParameterValue(command, "SpecTestItemCheckRuleID");
            // Set new identity on the business object
            specTestItemCheckRule.SpecTestItemCheckRuleID = newIdentity;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Names are compared case-sensitively, so only these exact camelCase spellings
                // map; anything else throws ArgumentException.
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
