/*
 * Turns a DynamicFieldTemplateType into a call to the InsertDynamicFieldTemplateType stored
 * procedure and writes the generated key back to the entity afterwards. ConstructInsertCommand
 * adds one parameter per entity field, using a valueless parameter when a field is null, and
 * registers the ID as an output parameter. Once the command has run, SetNewID reads that output
 * from the same command object into the entity. The name mapper lets a validation error that names
 * a procedure parameter be turned into the matching entity property name.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Insert Factory responsible for handling the insertion of a DynamicFieldTemplateType business entity
    /// into the underlying database.
    /// </summary>
    internal sealed class DynamicFieldTemplateTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<DynamicFieldTemplateType>
    {
        #region IInsertFactory Members

        /// <summary>
        /// Constructs an appropriate command object for performing the insert into the underlying database.
        /// </summary>
        /// <param name="db">A reference to the database object.</param>
        /// <param name="dynamicFieldTemplateType">The DynamicFieldTemplateType.</param>
        /// <returns>A reference to the command object.</returns>
        public DbCommand ConstructInsertCommand(Database db, DynamicFieldTemplateType dynamicFieldTemplateType)
        {
            DbCommand cmd = db.GetStoredProcCommand("InsertDynamicFieldTemplateType");

            // Each nullable field takes one of two branches: with a value it is passed as is, and
            // when null the overload without a value is used, so the parameter is still declared
            // on the command either way.
            if (dynamicFieldTemplateType.CreatedBy != null)
            {
                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String, dynamicFieldTemplateType.CreatedBy);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String);
            }
            if (dynamicFieldTemplateType.CreatedOn != null)
            {
                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime, dynamicFieldTemplateType.CreatedOn);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime);
            }
            // The key goes out rather than in, because the procedure supplies it; SetNewID depends
            // on this parameter keeping the name dynamicFieldTemplateTypeID.
            db.AddOutParameter(cmd, "dynamicFieldTemplateTypeID", System.Data.DbType.Int32, dynamicFieldTemplateType.DynamicFieldTemplateTypeID);
            if (dynamicFieldTemplateType.DynamicFieldTemplateTypeName != null)
            {
                db.AddInParameter(cmd, "dynamicFieldTemplateTypeName", System.Data.DbType.String, dynamicFieldTemplateType.DynamicFieldTemplateTypeName);
            }
            else
            {
                db.AddInParameter(cmd, "dynamicFieldTemplateTypeName", System.Data.DbType.String);
            }
            if (dynamicFieldTemplateType.Flags != null)
            {
                db.AddInParameter(cmd, "flags", System.Data.DbType.Int32, dynamicFieldTemplateType.Flags);
            }
            else
            {
                db.AddInParameter(cmd, "flags", System.Data.DbType.Int32);
            }
            if (dynamicFieldTemplateType.LastUpdatedBy != null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String, dynamicFieldTemplateType.LastUpdatedBy);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String);
            }
            if (dynamicFieldTemplateType.LastUpdatedOn != null)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime, dynamicFieldTemplateType.LastUpdatedOn);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime);
            }
            // LocationID is added without a null branch, unlike the fields above.
            db.AddInParameter(cmd, "locationID", System.Data.DbType.Int32, dynamicFieldTemplateType.LocationID);
            return cmd;
        }

        /// <summary>
        /// Sets the ID for the object.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, DynamicFieldTemplateType dynamicFieldTemplateType)
        {
            // Must run only after the command has executed; if the output parameter holds DBNull
            // at that point, the unboxing cast to Int32 throws InvalidCastException.
            Int32 newIdentity = (Int32)db.GetParameterValue(command, "dynamicFieldTemplateTypeID");
            dynamicFieldTemplateType.DynamicFieldTemplateTypeID = newIdentity;
        }

        #endregion
        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Covers every input parameter, for example "flags" becomes "Flags". The output key
            // dynamicFieldTemplateTypeID has no case, so asking for it raises ArgumentException
            // like any unknown name.
            switch (dbParameter)
            {
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "dynamicFieldTemplateTypeName":
                    return "DynamicFieldTemplateTypeName";
                case "flags":
                    return "Flags";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";

                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
