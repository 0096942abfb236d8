/*
 * Builds the stored-procedure command that writes one DynamicFieldTemplate back to the database,
 * and maps each of that command's parameter names to the entity property it was taken from.
 * ConstructUpdateCommand adds one input parameter per property. The mapper's switch has a case for
 * each of the twenty parameter names the command adds, turns the camelCase parameter name into the
 * PascalCase property name, and throws for any other name. The two members share no state, so one
 * instance can be reused; the only link between them is that their parameter names must stay
 * identical whenever either one is edited.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides an implementation for the update of a DynamicFieldTemplate in database.
    /// </summary>
    internal class DynamicFieldTemplateUpdateFactory : IDbToBusinessEntityNameMapper,
        IUpdateFactory<DynamicFieldTemplate>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public DynamicFieldTemplateUpdateFactory()
        {
        }
        #region IUpdateFactory Members

        /// <summary>
        /// Parses the specified dto to an UpdateCommand.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="dynamicFieldTemplate">The dynamic field template.</param>
        /// <returns></returns>
        public DbCommand ConstructUpdateCommand(Database db,
            DynamicFieldTemplate dynamicFieldTemplate)
        {
            // The command only names the stored procedure at this point. Every parameter below is
            // attached to it through the same db instance, and the caller executes the returned
            // command.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateDynamicFieldTemplate");
        
            // Each property tested against null follows one pattern. The three-argument
            // AddInParameter overload adds the parameter with no value given, and the
            // four-argument overload supplies the value. The name and DbType are the same in both
            // branches, so only the presence of a value differs.
            if (dynamicFieldTemplate.BelongsTo == null)
                db.AddInParameter(dbCommand, "belongsTo", DbType.String);
            else
                db.AddInParameter(dbCommand, "belongsTo", DbType.String, dynamicFieldTemplate.BelongsTo);

            if (dynamicFieldTemplate.Caption == null)
                db.AddInParameter(dbCommand, "caption", DbType.String);
            else
                db.AddInParameter(dbCommand, "caption", DbType.String, dynamicFieldTemplate.Caption);

            if (dynamicFieldTemplate.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, dynamicFieldTemplate.CreatedBy);

            if (dynamicFieldTemplate.CreatedOn == null)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, dynamicFieldTemplate.CreatedOn);

            // dataType is added with its value directly and has no null branch. The same holds for
            // dynamicFieldTemplateID, dynamicFieldTemplateTypeID, entryType, locationID, flags and
            // sequence.
            db.AddInParameter(dbCommand, "dataType", DbType.Int32, dynamicFieldTemplate.DataType);

            if (dynamicFieldTemplate.DefaultValue == null)
                db.AddInParameter(dbCommand, "defaultValue", DbType.String);
            else
                db.AddInParameter(dbCommand, "defaultValue", DbType.String, dynamicFieldTemplate.DefaultValue);

            if (dynamicFieldTemplate.Display == null)
                db.AddInParameter(dbCommand, "display", DbType.Boolean);
            else
                db.AddInParameter(dbCommand, "display", DbType.Boolean, dynamicFieldTemplate.Display);

            // The entity's DynamicFieldTemplateID is sent exactly as it stands; nothing in this
            // method checks its value before the command is returned.
            db.AddInParameter(dbCommand, "dynamicFieldTemplateID", DbType.Int32, dynamicFieldTemplate.DynamicFieldTemplateID);

            db.AddInParameter(dbCommand, "dynamicFieldTemplateTypeID", DbType.Int32, dynamicFieldTemplate.DynamicFieldTemplateTypeID);

            db.AddInParameter(dbCommand, "entryType", DbType.Int32, dynamicFieldTemplate.EntryType);

            if (dynamicFieldTemplate.FieldName == null)
                db.AddInParameter(dbCommand, "fieldName", DbType.String);
            else
                db.AddInParameter(dbCommand, "fieldName", DbType.String, dynamicFieldTemplate.FieldName);

            if (dynamicFieldTemplate.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, dynamicFieldTemplate.LastUpdatedBy);

            if (dynamicFieldTemplate.LastUpdatedOn == null)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, dynamicFieldTemplate.LastUpdatedOn);

            // listSource is the only Int32 parameter that gets a null branch. The other Int32
            // parameters are always added with the property's value.
            if (dynamicFieldTemplate.ListSource == null)
                db.AddInParameter(dbCommand, "listSource", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "listSource", DbType.Int32, dynamicFieldTemplate.ListSource);

            db.AddInParameter(dbCommand, "locationID", DbType.Int32, dynamicFieldTemplate.LocationID);

            // readOnly and required follow the same shape as display: Boolean parameters that are
            // added without a value when the property is null.
            if (dynamicFieldTemplate.ReadOnly == null)
                db.AddInParameter(dbCommand, "readOnly", DbType.Boolean);
            else
                db.AddInParameter(dbCommand, "readOnly", DbType.Boolean, dynamicFieldTemplate.ReadOnly);

            if (dynamicFieldTemplate.Required == null)
                db.AddInParameter(dbCommand, "required", DbType.Boolean);
            else
                db.AddInParameter(dbCommand, "required", DbType.Boolean, dynamicFieldTemplate.Required);

            // groupName, flags and sequence come after the alphabetical run of earlier parameters.
            // The mapper lists its names in a different order, which has no effect because it
            // matches each name as an exact string.
            if (dynamicFieldTemplate.GroupName == null)
                db.AddInParameter(dbCommand, "groupName", DbType.String);
            else
                db.AddInParameter(dbCommand, "groupName", DbType.String, dynamicFieldTemplate.GroupName);

            db.AddInParameter(dbCommand, "flags", DbType.Int32, dynamicFieldTemplate.Flags);

            db.AddInParameter(dbCommand, "sequence", DbType.Int32, dynamicFieldTemplate.Sequence);
            // The command is returned unexecuted, carrying twenty input parameters. Opening a
            // connection, executing the command and disposing of it are left to the caller.
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the database parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // A switch on a string compares ordinally and is case-sensitive, so "BelongsTo" or
            // "belongsto" falls to the default branch. Each case must match the name passed to
            // AddInParameter exactly; for example, "lastUpdatedOn" returns "LastUpdatedOn".
            switch (dbParameter)
            {
                case "belongsTo":
                    return "BelongsTo";
                case "caption":
                    return "Caption";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "dataType":
                    return "DataType";
                case "defaultValue":
                    return "DefaultValue";
                case "display":
                    return "Display";
                case "dynamicFieldTemplateID":
                    return "DynamicFieldTemplateID";
                case "dynamicFieldTemplateTypeID":
                    return "DynamicFieldTemplateTypeID";
                case "entryType":
                    return "EntryType";
                case "fieldName":
                    return "FieldName";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "listSource":
                    return "ListSource";
                case "locationID":
                    return "LocationID";
                case "readOnly":
                    return "ReadOnly";
                case "required":
                    return "Required";
                case "sequence":
                    return "Sequence";
                case "groupName":
                    return "GroupName";
                case "flags":
                    return "Flags";
                default:
                    // Any unlisted name ends here with an ArgumentException
                    // that names the bad parameter.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
