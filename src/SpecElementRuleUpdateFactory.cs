/*
 * Builds the command that runs the UpdateSpecElementRule stored procedure from a SpecElementRule,
 * adding twelve input parameters. The four ID parameters are always given their values. The other
 * eight are each added either with a value or, when the property is null, through the overload
 * that takes no value. A mapper translates each camel-case parameter name back to the rule's
 * property name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Update
    /// <summary>
    /// Has no fields; the command depends only on the rule passed in.
    /// </summary>
    class SpecElementRuleUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SpecElementRule>
        {
        #region IUpdateFactory<SpecElementRule> Members

        /// <summary>
        /// Reads the rule's properties directly, so a null specElementRule fails on the first
        /// parameter.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, SpecElementRule specElementRule)
        {
            DbCommand cmd = db.GetStoredProcCommand("UpdateSpecElementRule");

            // The four IDs are added unconditionally as Int32, with no null branch.
            db.AddInParameter(cmd, "specElementRuleID", DbType.Int32, specElementRule.SpecElementRuleID);
            db.AddInParameter(cmd, "specGroupRuleID", DbType.Int32, specElementRule.SpecGroupRuleID);
            db.AddInParameter(cmd, "specID", DbType.Int32, specElementRule.SpecID);
            db.AddInParameter(cmd, "specElementID", DbType.Int32, specElementRule.SpecElementID);

            // When DisplayOrder is null, the parameter is still added, by name and type, through
            // the overload that takes no value, so the procedure always gets a displayOrder
            // parameter. DisplayOrder is sent as Int16.
            if (specElementRule.DisplayOrder == null)
                db.AddInParameter(cmd, "displayOrder", DbType.Int16);
            else
                db.AddInParameter(cmd, "displayOrder", DbType.Int16, specElementRule.DisplayOrder);

            // UpdateCondition and UpdateComment are sent as DbType.Boolean, each with the same
            // null branch.
            if (specElementRule.UpdateCondition == null)
                db.AddInParameter(cmd, "updateCondition", DbType.Boolean);
            else
                db.AddInParameter(cmd, "updateCondition", DbType.Boolean, specElementRule.UpdateCondition);

            if (specElementRule.UpdateComment == null)
                db.AddInParameter(cmd, "updateComment", DbType.Boolean);
            else
                db.AddInParameter(cmd, "updateComment", DbType.Boolean, specElementRule.UpdateComment);

            if (specElementRule.Flags == null)
                db.AddInParameter(cmd, "flags", DbType.Int32);
            else
                db.AddInParameter(cmd, "flags", DbType.Int32, specElementRule.Flags);

            // The audit fields follow the same pattern: names as String and times as DateTime.
            if (specElementRule.CreatedBy == null)
                db.AddInParameter(cmd, "createdBy", DbType.String);
            else
                db.AddInParameter(cmd, "createdBy", DbType.String, specElementRule.CreatedBy);

            if (specElementRule.CreatedOn == null)
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, specElementRule.CreatedOn);

            if (specElementRule.LastUpdatedBy == null)
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, specElementRule.LastUpdatedBy);

            if (specElementRule.LastUpdatedOn == null)
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, specElementRule.LastUpdatedOn);

            // The command always carries all twelve parameters in a fixed order, whichever
            // properties are null.
            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Each case maps a camel-case parameter name to its property name, case-sensitively. For
        /// example, "updateComment" gives "UpdateComment", while any other name or null throws
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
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
            }

            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
            GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
    #endregion
}
