/*
 * Builds the insert command for a LabelSetting and copies the new key back onto the entity.
 * ConstructInsertCommand adds fourteen input parameters and an output parameter named
 * labelSettingID. After the caller runs that command, SetNewID reads the output and assigns it to
 * LabelSettingID, so the two calls must happen in that order on the same command. The name mapper
 * covers all fifteen parameter names.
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
    internal sealed class LabelSettingInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<LabelSetting>
    {
        /// <summary>
        /// LabelSettingID is not sent as an input; the key comes back only through the output
        /// parameter added at the end.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, LabelSetting labelSetting)
        {
            // Reads labelSetting without a null check, so a null entity throws at the first
            // property access.
            DbCommand retVal = db.GetStoredProcCommand("InsertLabelSetting");
            // The four ID values are added directly with no null branch, unlike the optional
            // fields that follow.
            db.AddInParameter(retVal, "locationID", DbType.Int32, labelSetting.LocationID);
            db.AddInParameter(retVal, "workTypeID", DbType.Int32, labelSetting.WorkTypeID);
            db.AddInParameter(retVal, "labelTypeID", DbType.Int32, labelSetting.LabelTypeID);
            db.AddInParameter(retVal, "reportTemplateID", DbType.Int32, labelSetting.ReportTemplateID);
            
            // For each optional field, a null value uses the AddInParameter overload that takes no
            // value argument, and a non-null value uses the overload that takes one. The same
            // pattern repeats through width.
            if (labelSetting.LabelSettingDescription == null)
            {
                db.AddInParameter(retVal, "labelSettingDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(retVal, "labelSettingDescription", DbType.String, labelSetting.LabelSettingDescription);
            }
            
            // Value-type fields test HasValue, while the string fields above and below test for
            // null; either way an absent value picks the overload without a value.
            if (!labelSetting.DefaulLabelQty.HasValue)
            {
                db.AddInParameter(retVal, "defaulLabelQty", DbType.Int32);
            }
            else
            {
                db.AddInParameter(retVal, "defaulLabelQty", DbType.Int32, labelSetting.DefaulLabelQty);
            }
            
            if (!labelSetting.Active.HasValue)
            {
                db.AddInParameter(retVal, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(retVal, "active", DbType.Boolean, labelSetting.Active);
            }
            
            if (!labelSetting.Flags.HasValue)
            {
                db.AddInParameter(retVal, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(retVal, "flags", DbType.Int32, labelSetting.Flags);
            }
            
            // CreatedOn and LastUpdatedOn are sent only as the entity holds them. This method does
            // not fill in the current time when they are null.
            if (!labelSetting.CreatedOn.HasValue)
            {
                db.AddInParameter(retVal, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(retVal, "createdOn", DbType.DateTime, labelSetting.CreatedOn);
            }
            
            if (labelSetting.CreatedBy == null)
            {
                db.AddInParameter(retVal, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(retVal, "createdBy", DbType.String, labelSetting.CreatedBy);
            }
            
            if (!labelSetting.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(retVal, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(retVal, "lastUpdatedOn", DbType.DateTime, labelSetting.LastUpdatedOn);
            }
            
            if (labelSetting.LastUpdatedBy == null)
            {
                db.AddInParameter(retVal, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(retVal, "lastUpdatedBy", DbType.String, labelSetting.LastUpdatedBy);
            }
            
            // Height and Width are sent as DbType.Double, which matches the GetDouble reads used
            // when these columns are loaded.
            if (!labelSetting.Height.HasValue)
            {
                db.AddInParameter(retVal, "height", DbType.Double);
            }
            else
            {
                db.AddInParameter(retVal, "height", DbType.Double, labelSetting.Height);
            }
            
            if (!labelSetting.Width.HasValue)
            {
                db.AddInParameter(retVal, "width", DbType.Double);
            }
            else
            {
                db.AddInParameter(retVal, "width", DbType.Double, labelSetting.Width);
            }
            
            // The output parameter is added last, and its value can only be read once the command
            // has been executed.
            db.AddOutParameter(retVal, "labelSettingID", DbType.Int32, labelSetting.LabelSettingID);
            
            return retVal;
        }
        
        /// <summary>
        /// Must be called after the command built by ConstructInsertCommand has run, and with that
        /// same command object, because it reads the output parameter by name from it.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, LabelSetting labelSetting)
        {
            // The output value is unboxed straight to int. A DBNull or a value of another numeric
            // type throws InvalidCastException, and LabelSettingID is then left unchanged.
            int id = (int)db.GetParameterValue(command, "labelSettingID");
            labelSetting.LabelSettingID = id;
        }
        
        /// <summary>
        /// Maps parameter names to properties.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each name maps to its property with an upper-case first letter, for example
            // "reportTemplateID" to "ReportTemplateID". Matching is case-sensitive, and any
            // unknown name throws ArgumentException with that name as the parameter name.
            switch (dbParameter)
            {
                case "labelSettingID":
                    return "LabelSettingID";
                case "locationID":
                    return "LocationID";
                case "workTypeID":
                    return "WorkTypeID";
                case "labelTypeID":
                    return "LabelTypeID";
                case "reportTemplateID":
                    return "ReportTemplateID";
                case "labelSettingDescription":
                    return "LabelSettingDescription";
                case "defaulLabelQty":
                    return "DefaulLabelQty";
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
                case "height":
                    return "Height";
                case "width":
                    return "Width";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
