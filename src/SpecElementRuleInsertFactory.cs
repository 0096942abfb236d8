/*
 * Builds the InsertSpecElementRule stored-procedure command from a SpecElementRule and reads the
 * database-assigned ID back into the entity. It also maps parameter names to property names for
 * error reporting. SpecElementRuleRepository.Add passes it to the base Add. SetNewID reads an
 * output parameter, so it is meaningful only after the command built by ConstructInsertCommand has
 * executed.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SpecElementRuleInsertFactory : IInsertFactory<SpecElementRule>
    {
        #region Construct generated InsertFactory

        public SpecElementRuleInsertFactory() { }

        /// <summary>
        /// The entity's own SpecElementRuleID is not sent. The new ID comes back only through the
        /// output parameter added at the end.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, SpecElementRule specElementRule)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertSpecElementRule");

            db.AddInParameter(dbCommand, "specGroupRuleID", DbType.Int32, specElementRule.SpecGroupRuleID);
            db.AddInParameter(dbCommand, "specID", DbType.Int32, specElementRule.SpecID);
            db.AddInParameter(dbCommand, "specElementID", DbType.Int32, specElementRule.SpecElementID);
            // Each nullable field is added with no value when unset, or with its value otherwise.
            // The parameter itself is always present, so the procedure sees the same eleven inputs
            // and one output whatever the entity holds.
            if (!specElementRule.DisplayOrder.HasValue)
            {
                db.AddInParameter(dbCommand, "displayOrder", DbType.Int16);
            }
            else
            {
                db.AddInParameter(dbCommand, "displayOrder", DbType.Int16, specElementRule.DisplayOrder);
            }
            if (!specElementRule.UpdateCondition.HasValue)
            {
                db.AddInParameter(dbCommand, "updateCondition", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "updateCondition", DbType.Boolean, specElementRule.UpdateCondition);
            }
            if (!specElementRule.UpdateComment.HasValue)
            {
                db.AddInParameter(dbCommand, "updateComment", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "updateComment", DbType.Boolean, specElementRule.UpdateComment);
            }
            if (!specElementRule.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, specElementRule.Flags);
            }
            // CreatedBy is a reference, so it is tested against null rather than with HasValue.
            if (specElementRule.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, specElementRule.CreatedBy);
            }
            if (!specElementRule.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, specElementRule.CreatedOn);
            }
            if (specElementRule.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, specElementRule.LastUpdatedBy);
            }
            if (!specElementRule.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, specElementRule.LastUpdatedOn);
            }

            // Size 4 is the byte width of an Int32. The value the procedure writes here becomes
            // the entity's SpecElementRuleID in SetNewID.
            db.AddOutParameter(dbCommand, "specElementRuleID", DbType.Int32, 4);

            return dbCommand;
        }

        /// <summary>
        /// Casts the output value straight to int and overwrites the entity's SpecElementRuleID, so
        /// once this runs the caller's own object carries its new key.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, SpecElementRule specElementRule)
        {
            int specElementRuleID = (int)db.GetParameterValue(command, "SpecElementRuleID");
            specElementRule.SpecElementRuleID = specElementRuleID;
        }

        /// <summary>
        /// Covers every parameter the insert command declares, including the output
        /// specElementRuleID, so a validation error naming any of them maps to its property. Any
        /// other name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "specElementRuleID":
                    return "SpecElementRuleID";
                case "specGroupRuleID":
                    return "SpecGroupRuleID";
                case "specID":
                    return "SpecID";
                case "specElementID":
                    return "SpecElementID";
                case "displayOrder":
                    return "DisplayOrder";
                case "updateCondition":
                    return "UpdateCondition";
                case "updateComment":
                    return "UpdateComment";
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
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
