/*
 * Builds a LabelSetting from one row of a search result set. It reads an RCount column first, then
 * the same fifteen label-setting columns. Each column is read only when it is not database null,
 * using the getter for its type, so null columns leave the defaults from the LabelSetting
 * constructor. Every row of the result must carry all sixteen columns, and the caller must have
 * moved the reader onto a row.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no fields, so one instance can build any number of rows in turn.
    /// </summary>
    internal class GetLabelSettingSearchFactory : IDomainObjectFactory<LabelSetting>
    {
        /// <summary>
        /// Builds exactly one entity per call and never advances the reader; the caller's Read loop
        /// decides how many entities are made.
        /// </summary>
        public LabelSetting Construct(IDataReader reader)
        {
            var retVal = new LabelSetting();
            
            // RCount is the one column read here beyond those the other reader factories in this
            // document use, so a search result that lacks it fails at GetOrdinal with
            // IndexOutOfRangeException.
            var ordRCount = reader.GetOrdinal("RCount");
            // RCount is copied onto every entity built from the result, so its value is only as
            // per-row as the procedure makes it.
            if (!reader.IsDBNull(ordRCount))
            {
                retVal.RCount = reader.GetInt32(ordRCount);
            }
            
            // The order in which columns are read does not depend on column position, since each
            // is found by name through GetOrdinal.
            var ordLabelSettingID = reader.GetOrdinal("LabelSettingID");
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
                // Active is read with GetBoolean, so the column must be of boolean type for the
                // typed read to succeed.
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
                // Height and Width are read with GetDouble, so their columns must return
                // double-precision values.
                retVal.Height = reader.GetDouble(ordHeight);
            }
            
            var ordWidth = reader.GetOrdinal("Width");
            if (!reader.IsDBNull(ordWidth))
            {
                retVal.Width = reader.GetDouble(ordWidth);
            }
            
            // A column that was database null leaves its property at the constructor's value and
            // does not stop the row from being built.
            return retVal;
        }
    }
}
