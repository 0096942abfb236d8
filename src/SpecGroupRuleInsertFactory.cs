/*
 * Builds the InsertSpecGroupRule stored-procedure command from a SpecGroupRule and reads back the
 * key the procedure returns. It also maps the procedure's parameter names to entity property
 * names. SpecGroupRuleRepository.HandleSqlException uses that map to turn a user-raised SQL error
 * into a validation error on a named property. SetNewID only has a value to read once the command
 * built here has been executed.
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
    /// A factory for inserting SpecGroupRule business entities into the database using a stored procedure.
    /// </summary>
    internal sealed class
        SpecGroupRuleInsertFactory :
            IDbToBusinessEntityNameMapper,
            IInsertFactory<SpecGroupRule>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SpecGroupRuleInsertFactory"/> class.
        /// </summary>
        public SpecGroupRuleInsertFactory()
        {
        }
        #endregion Constructors

        #region IInsertFactory Members
        /// <summary>
        /// SpecID goes in without a null check; every other value is compared with null and sent as
        /// DBNull.Value when empty, so the procedure receives SQL NULL.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, SpecGroupRule specGroupRule)
        {
            var command = db.GetStoredProcCommand("InsertSpecGroupRule");

            db.AddInParameter(command, "specID", DbType.Int32, specGroupRule.SpecID);
            db.AddInParameter(command, "name", DbType.String,
                specGroupRule.Name == null ? DBNull.Value : specGroupRule.Name);
            // Sent as Int16, the same width ProcessManySpecGroupRuleXMLFactory uses when reading
            // DisplayOrder back.
            db.AddInParameter(command, "displayOrder", DbType.Int16,
                specGroupRule.DisplayOrder == null
                    ? DBNull.Value
                    : specGroupRule.DisplayOrder);
            db.AddInParameter(command, "flags", DbType.Int32,
                specGroupRule.Flags == null ? DBNull.Value : specGroupRule.Flags);
            // The audit values come from the entity exactly as given; nothing here stamps the
            // current user or time.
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

            // The output parameter is four bytes wide, the size of an Int32, and carries the
            // procedure's new key back in SpecGroupRuleID.
            db.AddOutParameter(command, "specGroupRuleID", DbType.Int32, 4);


            return command;
        }
        /// <summary>
        /// It must run after the insert command has executed, since only then does the output
        /// parameter hold a value.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, SpecGroupRule specGroupRule)
        {
            // An unboxing cast: if the output value is DBNull, it throws instead of yielding zero.
            var newID = (int) db.GetParameterValue(command, "SpecGroupRuleID");
            specGroupRule.SpecGroupRuleID = newID;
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
            // The match is case-sensitive against the lower-camel names used above, for example
            // "displayOrder" gives "DisplayOrder". Any other spelling, "DisplayOrder" included,
            // falls through to the exception.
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
            // For an unknown name the message text is GenericResources.InvalidParameterName, and
            // the rejected name goes in as the exception's parameter name.
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                dbParameter);
        }
        #endregion

    } //End of Insert Factory
} //end of namespace
