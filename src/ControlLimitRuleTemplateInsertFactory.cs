/*
 * Builds the InsertControlLimitRuleTemplate stored-procedure command from a
 * ControlLimitRuleTemplate entity, copies the key the database produces back onto that entity, and
 * turns database parameter names into entity property names. The calls must run in order:
 * ConstructInsertCommand adds twelve input parameters and one output parameter, the command is
 * executed, and then SetNewID reads the output parameter from that same executed command object.
 * ControlLimitRuleTemplateRepository.Add also hands this factory to HandleSqlException, which uses
 * MapDbParameterToBusinessEntityProperty to name the entity property in a validation error.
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
    /// Called by an <see cref="IRepository{T}"/> to manage additions
    /// of <see cref="ControlLimitRuleTemplate"/> objects to the database.
    /// </summary>
    internal sealed class ControlLimitRuleTemplateInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ControlLimitRuleTemplate>
    {
        /// <summary>
        /// Constructs the insert command.
        /// </summary>
        /// <param name="db">The database object reference.</param>
        /// <param name="controlLimitRuleTemplate">The control limit rule template object.</param>
        /// <returns>The <see cref="DbCommand"/> releated to the database record insert.</returns>
        public DbCommand ConstructInsertCommand(Database db, ControlLimitRuleTemplate controlLimitRuleTemplate)
        {
            // Create stored procedure command

            DbCommand dbInsertCommand = db.GetStoredProcCommand("InsertControlLimitRuleTemplate");

            // Every field follows one pattern. When the field is empty, the overload without a
            // value adds the parameter with only a name and a type; otherwise the value is passed.
            // Both branches add the parameter, so the command carries the same twelve input names
            // whatever the entity holds. The entity's own ControlLimitRuleTemplateID is not sent
            // as an input, because the key comes back through the output parameter added at the
            // end.
            if (!controlLimitRuleTemplate.ControlLimitTemplateID.HasValue)
            {
				db.AddInParameter(dbInsertCommand, "controlLimitTemplateID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbInsertCommand, "controlLimitTemplateID", DbType.Int64, controlLimitRuleTemplate.ControlLimitTemplateID);
            }
            if (!controlLimitRuleTemplate.EvaluartionOrder.HasValue)
            {
				db.AddInParameter(dbInsertCommand, "evaluartionOrder", DbType.Int16);
            }
            else
            {
                db.AddInParameter(dbInsertCommand, "evaluartionOrder", DbType.Int16, controlLimitRuleTemplate.EvaluartionOrder);
            }
            if (!controlLimitRuleTemplate.SQCLimitTypeID.HasValue)
            {
				db.AddInParameter(dbInsertCommand, "sQCLimitTypeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbInsertCommand, "sQCLimitTypeID", DbType.Int32, controlLimitRuleTemplate.SQCLimitTypeID);
            }
            // Reference-typed fields such as Operator are tested against null instead of HasValue,
            // so an empty string counts as a value and is passed as one.
            if (controlLimitRuleTemplate.Operator == null)
            {
				db.AddInParameter(dbInsertCommand, "operator", DbType.String);
            }
            else
            {
                db.AddInParameter(dbInsertCommand, "operator", DbType.String, controlLimitRuleTemplate.Operator);
            }
            if (controlLimitRuleTemplate.Value1 == null)
            {
				db.AddInParameter(dbInsertCommand, "value1", DbType.String);
            }
            else
            {
                db.AddInParameter(dbInsertCommand, "value1", DbType.String, controlLimitRuleTemplate.Value1);
            }
            if (controlLimitRuleTemplate.Value2 == null)
            {
				db.AddInParameter(dbInsertCommand, "value2", DbType.String);
            }
            else
            {
                db.AddInParameter(dbInsertCommand, "value2", DbType.String, controlLimitRuleTemplate.Value2);
            }
            if (!controlLimitRuleTemplate.Active.HasValue)
            {
				db.AddInParameter(dbInsertCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbInsertCommand, "active", DbType.Boolean, controlLimitRuleTemplate.Active);
            }
            if (!controlLimitRuleTemplate.Flags.HasValue)
            {
				db.AddInParameter(dbInsertCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbInsertCommand, "flags", DbType.Int32, controlLimitRuleTemplate.Flags);
            }
            // CreatedOn and LastUpdatedOn are taken from the entity as they stand; nothing here
            // fills in the current time, so a caller that leaves them empty sends them without a
            // value.
            if (!controlLimitRuleTemplate.CreatedOn.HasValue)
            {
				db.AddInParameter(dbInsertCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbInsertCommand, "createdOn", DbType.DateTime, controlLimitRuleTemplate.CreatedOn);
            }
            if (controlLimitRuleTemplate.CreatedBy == null)
            {
				db.AddInParameter(dbInsertCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbInsertCommand, "createdBy", DbType.String, controlLimitRuleTemplate.CreatedBy);
            }
            if (!controlLimitRuleTemplate.LastUpdatedOn.HasValue)
            {
				db.AddInParameter(dbInsertCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbInsertCommand, "lastUpdatedOn", DbType.DateTime, controlLimitRuleTemplate.LastUpdatedOn);
            }
            if (controlLimitRuleTemplate.LastUpdatedBy == null)
            {
				db.AddInParameter(dbInsertCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbInsertCommand, "lastUpdatedBy", DbType.String, controlLimitRuleTemplate.LastUpdatedBy);
            }
            // The output parameter is typed Int64 with size 8, which matches the eight bytes of a
            // long. Its value only exists once the command has run, which is why SetNewID must
            // come after execution.
            db.AddOutParameter(dbInsertCommand, "controlLimitRuleTemplateID", DbType.Int64, 8);

            return dbInsertCommand;
        }

        /// <summary>
        /// After the DbCommand executed, retrieves the database's new id and performs
        /// whatever actions are necessary or desired to make the business entity contain
        /// this new id.
        /// </summary>
        /// <param name="db">The database object reference.</param>
        /// <param name="controlLimitRuleTemplate">The control limit rule template object.</param>
        /// <param name="command">The database command object.</param>
        public void SetNewID(Database db, DbCommand command, ControlLimitRuleTemplate controlLimitRuleTemplate)
        {
			// The cast unboxes the parameter value as a long, so a value of any other boxed type,
			// DBNull included, makes it throw InvalidCastException.
			long newId = (long)db.GetParameterValue(command, "ControlLimitRuleTemplateID");
            // After this assignment the same entity object holds the key under which its row was
            // stored.
            controlLimitRuleTemplate.ControlLimitRuleTemplateID = newId;
        }

        /// <summary>
        /// Map the database parameter name to the correct business object property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>The corresponding business object property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // HandleSqlException splits the first SQL error message on ':' and passes the first
            // piece here. For a message "value1:must not be empty", the argument is "value1", this
            // switch returns "Value1", and the second piece becomes the validation text. The match
            // is ordinal and case-sensitive.
            switch (dbParameter)
            {
				// The output key's name is listed as well, so an error that names it still maps to
				// a property.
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
                // Any other name, including one that differs only in case, raises
                // ArgumentException carrying the unmapped name as its parameter name. Inside
                // HandleSqlException, this exception takes the place of the
                // RepositoryValidationException that would otherwise be thrown.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
