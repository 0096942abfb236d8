/*
 * Turns the reader's current row into a LabelSetting by copying fifteen columns, by name, into the
 * properties of the same name. Each column goes through the same steps: look up its ordinal, check
 * it for database null, then read it with the getter for its type. A null column leaves the
 * property at whatever a new LabelSetting holds. The caller must put the reader on a row before
 * calling Construct, and every listed column must be in the result set.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromLabelSettingFactory : IDomainObjectFactory<LabelSetting>
    {
        /// <summary>
        /// Builds one entity from the current row and never calls Read, so the calling loop decides
        /// when to move to the next row and when to stop.
        /// </summary>
        public LabelSetting Construct(IDataReader reader)
        {
            // Starts from a default entity so that every column skipped as null keeps the
            // constructor's value instead of failing.
            var retVal = new LabelSetting();
            
            // GetOrdinal throws IndexOutOfRangeException when a name is missing, so a result set
            // without any one of these columns fails the whole row rather than skipping that
            // property. Ordinals are looked up again on every call.
            var ordLabelSettingID = reader.GetOrdinal("LabelSettingID");
            // The null check has to come before the typed getter, because typed getters such as
            // GetInt32 do not return null for a database null.
            if (!reader.IsDBNull(ordLabelSettingID))
            {
                retVal.LabelSettingID = reader.GetInt32(ordLabelSettingID);
            }
            
            var ordLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordLocationID))
            {
                retVal.LocationID = reader.GetInt32(ordLocationID);
            }
            
            var ordWorkTypeID = reader.GetOrdinal("WorkTypeID");
            if (!reader.IsDBNull(ordWorkTypeID))
            {
                retVal.WorkTypeID = reader.GetInt32(ordWorkTypeID);
            }
            
            var ordLabelTypeID = reader.GetOrdinal("LabelTypeID");
            if (!reader.IsDBNull(ordLabelTypeID))
            {
                retVal.LabelTypeID = reader.GetInt32(ordLabelTypeID);
            }
            
            var ordReportTemplateID = reader.GetOrdinal("ReportTemplateID");
            if (!reader.IsDBNull(ordReportTemplateID))
            {
                retVal.ReportTemplateID = reader.GetInt32(ordReportTemplateID);
            }
            
            var ordLabelSettingDescription = reader.GetOrdinal("LabelSettingDescription");
            if (!reader.IsDBNull(ordLabelSettingDescription))
            {
                retVal.LabelSettingDescription = reader.GetString(ordLabelSettingDescription);
            }
            
            var ordDefaulLabelQty = reader.GetOrdinal("DefaulLabelQty");
            if (!reader.IsDBNull(ordDefaulLabelQty))
            {
                retVal.DefaulLabelQty = reader.GetInt32(ordDefaulLabelQty);
            }
            
            var ordActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordActive))
            {
                // GetBoolean expects a boolean column, such as SQL Server bit; typed getters like
                // this one do not convert from other column types.
                retVal.Active = reader.GetBoolean(ordActive);
            }
            
            var ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags))
            {
                retVal.Flags = reader.GetInt32(ordFlags);
            }
            
            var ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordCreatedOn))
            {
                retVal.CreatedOn = reader.GetDateTime(ordCreatedOn);
            }
            
            var ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy))
            {
                retVal.CreatedBy = reader.GetString(ordCreatedBy);
            }
            
            var ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordLastUpdatedOn))
            {
                retVal.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
            }
            
            var ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordLastUpdatedBy))
            {
                retVal.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
            }
            
            var ordHeight = reader.GetOrdinal("Height");
            if (!reader.IsDBNull(ordHeight))
            {
                // Height and Width use GetDouble, so their columns must come back as
                // double-precision values rather than as some other numeric type.
                retVal.Height = reader.GetDouble(ordHeight);
            }
            
            var ordWidth = reader.GetOrdinal("Width");
            if (!reader.IsDBNull(ordWidth))
            {
                retVal.Width = reader.GetDouble(ordWidth);
            }
            
            // The entity is returned even if every column was null; in that case it matches a
            // freshly constructed LabelSetting.
            return retVal;
        }
    }
}
