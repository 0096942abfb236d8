using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Creates the command used to call the InsertFormFormSourceSetting procedure.
    /// </summary>
    internal sealed class FormFormSourceSettingInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<FormFormSourceSetting>
    {
        /// <summary>
        /// Constructs the command used to call the InsertFormFormSourceSetting procedure.
        /// </summary>
        /// <param name="db">An instance of the <see cref="Database" /> class.</param>
        /// <param name="formFormSourceSetting">An instance of the object being persisted.</param>
        /// <returns></returns>
        public DbCommand ConstructInsertCommand(Database db, FormFormSourceSetting formFormSourceSetting)
        {
            // FormSourceSettingID and FormID are always sent; the other fields go without a value
            // when null.
            DbCommand cmd = db.GetStoredProcCommand("InsertFormFormSourceSetting");

            db.AddInParameter(cmd, "formSourceSettingID", DbType.Int32, formFormSourceSetting.FormSourceSettingID);
            db.AddInParameter(cmd, "formID", DbType.Int32, formFormSourceSetting.FormID);
            if (!formFormSourceSetting.Flags.HasValue)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, formFormSourceSetting.Flags);
            }
            if (!formFormSourceSetting.CreatedOn.HasValue)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, formFormSourceSetting.CreatedOn);
            }
            if (formFormSourceSetting.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, formFormSourceSetting.CreatedBy);
            }
            if (!formFormSourceSetting.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, formFormSourceSetting.LastUpdatedOn);
            }
            if (formFormSourceSetting.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, formFormSourceSetting.LastUpdatedBy);
            }
            // Add an OUT parameter to record the new primary key value for this entity.
            db.AddOutParameter(cmd, "formFormSourceSettingID", DbType.Int32, 4);

            return cmd;
        }

        /// <summary>
        /// Retrieves the value of the newly-inserted primary key value and sets the entitie's primary key to that value.
        /// </summary>
        /// <param name="db">An instance of the <see cref="Database" /> class.</param>
        /// <param name="command">An instance of the <see cref="DbCommand" /> that contains the parameters to retrieve the new value from.</param>
        /// <param name="formFormSourceSetting">An instance of the object being persisted.</param>
        public void SetNewID(Database db, DbCommand command, FormFormSourceSetting formFormSourceSetting)
        {
            // The output parameter is added as "formFormSourceSettingID" but read back here as
            // "FormFormSourceSettingID"; the lookup has to resolve to the same parameter. The cast
            // throws when the value is DBNull.
            int rootFormFormSourceSettingIDFieldValue = (int)db.GetParameterValue(command, "FormFormSourceSettingID");
            // Runs only after the command has executed, because the output value is set only then.
            formFormSourceSetting.FormFormSourceSettingID = rootFormFormSourceSettingIDFieldValue;
        }

        /// <summary>
        /// Translates the DB parameter name to the name of the business entity property so
        /// users can see the business-friendly name in the exception.
        /// </summary>
        /// <param name="dbParameter">The DB parameter name from the stored procedure.</param>
        /// <returns>
        ///    Returns the business friendly name of the business entity property, or it
        ///    throws an exception.
        /// </returns>
        /// <exception cref="System.ArgumentException">
        ///    Thrown if the mapping between the DB parameter and the property is not found.
        /// </exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Covers every parameter of the insert, including the output key.
            switch (dbParameter)
            {
                case "formFormSourceSettingID":
                    return "FormFormSourceSettingID";
                    
                case "formSourceSettingID":
                    return "FormSourceSettingID";
                    
                case "formID":
                    return "FormID";
                    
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
                                
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
