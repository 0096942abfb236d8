/*
 * Builds the InsertStorageItemTemplate stored procedure call from a StorageItemTemplate, sending
 * thirteen properties as input parameters and declaring storageTemplateID as an output. After the
 * command has run, SetNewID reads that output and writes it into StorageTemplateID on the same
 * object. The required order is therefore ConstructInsertCommand, then execute, then SetNewID.
 * MapDbParameterToBusinessEntityProperty turns a parameter name from a database validation error
 * into a property name.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class StorageItemTemplateInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<StorageItemTemplate>
    {
        public DbCommand ConstructInsertCommand(Database db, StorageItemTemplate storageItemTemplate)
        {
            DbCommand cmd = db.GetStoredProcCommand("InsertStorageItemTemplate");
            // Parameter names must match the procedure's names exactly, and they must match the
            // case labels in MapDbParameterToBusinessEntityProperty so that validation errors can
            // be translated.
            db.AddInParameter(cmd, "active", DbType.Boolean, storageItemTemplate.Active);
            db.AddInParameter(cmd, "capacity", DbType.Int32, storageItemTemplate.Capacity);
            db.AddInParameter(cmd, "createdBy", DbType.String, storageItemTemplate.CreatedBy);
            db.AddInParameter(cmd, "createdOn", DbType.DateTime, storageItemTemplate.CreatedOn);
            db.AddInParameter(cmd, "flags", DbType.Int32, storageItemTemplate.Flags);
            db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, storageItemTemplate.LastUpdatedBy);
            db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, storageItemTemplate.LastUpdatedOn);
            db.AddInParameter(cmd, "movable", DbType.Boolean, storageItemTemplate.Movable);
            db.AddInParameter(cmd, "parentStorageTemplateID", DbType.Int32, storageItemTemplate.ParentStorageTemplateID);
            db.AddInParameter(cmd, "storageTemplateDescription", DbType.String, storageItemTemplate.StorageTemplateDescription);
            // storageTemplateID is the only output parameter: the database supplies the new ID,
            // and SetNewID reads it back under the same name.
            db.AddOutParameter(cmd, "storageTemplateID", DbType.Int32, storageItemTemplate.StorageTemplateID);
            db.AddInParameter(cmd, "storageTemplateName", DbType.String, storageItemTemplate.StorageTemplateName);
            db.AddInParameter(cmd, "locationID", DbType.Int32, storageItemTemplate.LocationID);
            db.AddInParameter(cmd, "storageTemplateTypeID", DbType.Int32, storageItemTemplate.StorageTemplateTypeID);
            return cmd;
        }

        /// <summary>
        /// This must run only after the insert command has executed, because the output parameter
        /// has no value until then.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, StorageItemTemplate storageItemTemplate)
        {
            // The unboxing cast needs an int in the output parameter. If the procedure leaves it
            // null, the cast throws InvalidCastException and StorageTemplateID is not set.
            int storageTemplateID = (int) db.GetParameterValue(command, "storageTemplateID");
            storageItemTemplate.StorageTemplateID = storageTemplateID;
        }

        /// <summary>
        /// Every input parameter maps to its PascalCase property, for example flags to Flags. The
        /// output storageTemplateID is not listed, so that name throws ArgumentException like any
        /// other unknown name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "active":
                    return "Active";
                case "capacity":
                    return "Capacity";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "flags":
                    return "Flags";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "movable":
                    return "Movable";
                case "parentStorageTemplateID":
                    return "ParentStorageTemplateID";
                case "storageTemplateDescription":
                    return "StorageTemplateDescription";
                case "storageTemplateName":
                    return "StorageTemplateName";
                case "locationID":
                    return "LocationID";
                case "storageTemplateTypeID":
                    return "StorageTemplateTypeID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

}
