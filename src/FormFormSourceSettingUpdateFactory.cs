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
    /// Used by the repository to construct the command used to call
    /// UpdateFormFormSourceSetting.
    /// </summary>
    internal class FormFormSourceSettingUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<FormFormSourceSetting>
    {
        /// <summary>
        /// Constructs the command used to call the UpdateFormFormSourceSetting procedure.
        /// </summary>
        /// <param name="db">An instance of the <see cref="Database" /> class.</param>
        /// <param name="formFormSourceSetting">An instance of the object being persisted.</param>
        /// <returns></returns>
        public DbCommand ConstructUpdateCommand(Database db, FormFormSourceSetting formFormSourceSetting)
        {
            DbCommand cmd = db.GetStoredProcCommand("UpdateFormFormSourceSetting");

            // The key selects the row to update, so it has to belong to a record that already
            // exists.
            db.AddInParameter(cmd, "formFormSourceSettingID", DbType.Int32, formFormSourceSetting.FormFormSourceSettingID);
            db.AddInParameter(cmd, "formSourceSettingID", DbType.Int32, formFormSourceSetting.FormSourceSettingID);
            db.AddInParameter(cmd, "formID", DbType.Int32, formFormSourceSetting.FormID);
            // A field that is null is sent as a parameter with no value; whether it clears the
            // column is decided by the procedure.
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

            // The command is only built here; the caller executes it.
            return cmd;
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
            // Must list every parameter added above, or a validation error on that field turns
            // into ArgumentException.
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
