/*
 * Builds the UpdateControlLimitRuleTemplate stored-procedure command from a
 * ControlLimitRuleTemplate entity and turns database parameter names into entity property names.
 * Unlike the insert path, the row key goes in as an input parameter and no output parameter is
 * added, so nothing is read back after the command runs and the entity is left unchanged.
 * ControlLimitRuleTemplateRepository.Save passes this factory both to Save and to
 * HandleSqlException, which calls the mapper when a validation error comes back.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Called by an <see cref="IRepository{T}"/> to manage modification
    /// of <see cref="ControlLimitRuleTemplate"/> objects in the database.
    /// </summary>
    internal class ControlLimitRuleTemplateUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ControlLimitRuleTemplate>
    {
        /// <summary>
        /// Constructs the update command..
        /// </summary>
        /// <param name="db">The database object reference.</param>
        /// <param name="controlLimitRuleTemplate">The control limit rule template object.</param>
        /// <returns>The <see cref="DbCommand"/> releated to the database record update.</returns>
        public DbCommand ConstructUpdateCommand(Database db, ControlLimitRuleTemplate controlLimitRuleTemplate)
        {
            // Create stored procedure command

            DbCommand dbUpdateCommand = db.GetStoredProcCommand("UpdateControlLimitRuleTemplate");

			// The key is added with no HasValue or null test, unlike the fields below, so it is
			// always sent with the entity's value. It is the one parameter this command carries as
			// an input that the insert command does not.
			db.AddInParameter(dbUpdateCommand, "controlLimitRuleTemplateID", DbType.Int64, controlLimitRuleTemplate.ControlLimitRuleTemplateID);
            // The same pattern as the insert factory applies here. An empty field still gets its
            // parameter, with only a name and a type, so the command always has the same thirteen
            // input names.
            if (!controlLimitRuleTemplate.ControlLimitTemplateID.HasValue)
            {
				db.AddInParameter(dbUpdateCommand, "controlLimitTemplateID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "controlLimitTemplateID", DbType.Int64, controlLimitRuleTemplate.ControlLimitTemplateID);
            }
            if (!controlLimitRuleTemplate.EvaluartionOrder.HasValue)
            {
				db.AddInParameter(dbUpdateCommand, "evaluartionOrder", DbType.Int16);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "evaluartionOrder", DbType.Int16, controlLimitRuleTemplate.EvaluartionOrder);
            }
            if (!controlLimitRuleTemplate.SQCLimitTypeID.HasValue)
            {
				db.AddInParameter(dbUpdateCommand, "sQCLimitTypeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "sQCLimitTypeID", DbType.Int32, controlLimitRuleTemplate.SQCLimitTypeID);
            }
            // String fields are tested against null; an empty string is not null and is sent as a
            // value.
            if (controlLimitRuleTemplate.Operator == null)
            {
				db.AddInParameter(dbUpdateCommand, "operator", DbType.String);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "operator", DbType.String, controlLimitRuleTemplate.Operator);
            }
            if (controlLimitRuleTemplate.Value1 == null)
            {
				db.AddInParameter(dbUpdateCommand, "value1", DbType.String);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "value1", DbType.String, controlLimitRuleTemplate.Value1);
            }
            if (controlLimitRuleTemplate.Value2 == null)
            {
				db.AddInParameter(dbUpdateCommand, "value2", DbType.String);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "value2", DbType.String, controlLimitRuleTemplate.Value2);
            }
            if (!controlLimitRuleTemplate.Active.HasValue)
            {
				db.AddInParameter(dbUpdateCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "active", DbType.Boolean, controlLimitRuleTemplate.Active);
            }
            if (!controlLimitRuleTemplate.Flags.HasValue)
            {
				db.AddInParameter(dbUpdateCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "flags", DbType.Int32, controlLimitRuleTemplate.Flags);
            }
            // CreatedOn and CreatedBy are sent on every update exactly as the entity holds them.
            // An entity built without them therefore sends both without values.
            if (!controlLimitRuleTemplate.CreatedOn.HasValue)
            {
				db.AddInParameter(dbUpdateCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "createdOn", DbType.DateTime, controlLimitRuleTemplate.CreatedOn);
            }
            if (controlLimitRuleTemplate.CreatedBy == null)
            {
				db.AddInParameter(dbUpdateCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "createdBy", DbType.String, controlLimitRuleTemplate.CreatedBy);
            }
            // LastUpdatedOn is not stamped here; the value comes from whoever filled the entity.
            if (!controlLimitRuleTemplate.LastUpdatedOn.HasValue)
            {
				db.AddInParameter(dbUpdateCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "lastUpdatedOn", DbType.DateTime, controlLimitRuleTemplate.LastUpdatedOn);
            }
            if (controlLimitRuleTemplate.LastUpdatedBy == null)
            {
				db.AddInParameter(dbUpdateCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbUpdateCommand, "lastUpdatedBy", DbType.String, controlLimitRuleTemplate.LastUpdatedBy);
            }

            // No output parameter is added, so after execution there is nothing to copy back onto
            // the entity.
            return dbUpdateCommand;
        }

        /// <summary>
        /// Map the database parameter name to the correct business object property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>The corresponding business object property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The cases are the thirteen input names added above, matched ordinally and
            // case-sensitively. A SQL validation message such as "flags:out of range" reaches here
            // as "flags" and is reported against the property "Flags".
            switch (dbParameter)
            {
				case "controlLimitRuleTemplateID":
                    return "ControlLimitRuleTemplateID";
				case "controlLimitTemplateID":
                    return "ControlLimitTemplateID";
				case "evaluartionOrder":
                    return "EvaluartionOrder";
				case "sQCLimitTypeID":
                    return "SQCLimitTypeID";
				case "operator":
                    return "Operator";
				case "value1":
                    return "Value1";
				case "value2":
                    return "Value2";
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
                // An unlisted or differently cased name throws ArgumentException, which replaces
                // the validation exception HandleSqlException was about to raise.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
