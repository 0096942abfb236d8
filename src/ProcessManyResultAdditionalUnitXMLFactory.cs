/*
 * Builds one ResultAdditionalUnit from the current row of a data reader, for the rows the
 * ProcessManyResultAdditionalUnitXML procedure returns through the repository. Each column is
 * found by name, checked for database null and copied with a typed getter, so a null column leaves
 * the matching property as the new instance has it. Besides the columns the insert and update
 * factories send, it also reads ActionRequired, which neither of those commands carries.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region ProcessManyResultAdditionalUnitXMLFactory

    /// <summary>
    /// Represents a domain object factory for the <b>ResultAdditionalUnit</b> entity.
    /// </summary>
    internal class ProcessManyResultAdditionalUnitXMLFactory : IDomainObjectFactory<ResultAdditionalUnit>
    {
        #region IDomainObjectFactory members

        /// <summary>
        /// Constructs an instance of the <b>ResultAdditionalUnit</b> business entity.
        /// </summary>
        /// <param name="reader">An instance of <b>IDataReader</b> from which to extract data to populate the domain object.</param>
        /// <returns>An instance of the <b>ResultAdditionalUnit</b> business entity, which represents the constructed domain object.</returns>
        public ResultAdditionalUnit Construct(IDataReader reader)
        {
            // Only the current row is read: the method never calls Read, so the caller must
            // already have positioned the reader on a row.
            ResultAdditionalUnit resultAdditionalUnit = new ResultAdditionalUnit();

            // GetOrdinal finds the column by name, so column order in the result set does not
            // matter, but a column missing from the result throws rather than being skipped.
            int resultAdditionalUnitIDField = reader.GetOrdinal("ResultAdditionalUnitID");
            // The IsDBNull guard is needed because the typed getters throw on a database null
            // instead of returning a default.
            if (!reader.IsDBNull(resultAdditionalUnitIDField))
                resultAdditionalUnit.ResultAdditionalUnitID = reader.GetInt64(resultAdditionalUnitIDField);
            int resultIDField = reader.GetOrdinal("ResultID");
            if (!reader.IsDBNull(resultIDField))
                resultAdditionalUnit.ResultID = reader.GetInt64(resultIDField);
            // Entry is read with GetDecimal, the two identifiers above with GetInt64, and UnitID
            // and Flags with GetInt32, so each column must yield a value of that exact type or the
            // getter throws.
            int entryField = reader.GetOrdinal("Entry");
            if (!reader.IsDBNull(entryField))
                resultAdditionalUnit.Entry = reader.GetDecimal(entryField);
            int formatedEntryField = reader.GetOrdinal("FormatedEntry");
            if (!reader.IsDBNull(formatedEntryField))
                resultAdditionalUnit.FormatedEntry = reader.GetString(formatedEntryField);
            int unitIDField = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(unitIDField))
                resultAdditionalUnit.UnitID = reader.GetInt32(unitIDField);
            int displayFormatField = reader.GetOrdinal("DisplayFormat");
            if (!reader.IsDBNull(displayFormatField))
                resultAdditionalUnit.DisplayFormat = reader.GetString(displayFormatField);
            // MinDL and MaxDL, like their display forms, are read as strings rather than numbers,
            // matching the string parameters the command factories send for them.
            int minDLField = reader.GetOrdinal("MinDL");
            if (!reader.IsDBNull(minDLField))
                resultAdditionalUnit.MinDL = reader.GetString(minDLField);
            int minDLDisplayField = reader.GetOrdinal("MinDLDisplay");
            if (!reader.IsDBNull(minDLDisplayField))
                resultAdditionalUnit.MinDLDisplay = reader.GetString(minDLDisplayField);
            int maxDLField = reader.GetOrdinal("MaxDL");
            if (!reader.IsDBNull(maxDLField))
                resultAdditionalUnit.MaxDL = reader.GetString(maxDLField);
            int maxDLDisplayField = reader.GetOrdinal("MaxDLDisplay");
            if (!reader.IsDBNull(maxDLDisplayField))
                resultAdditionalUnit.MaxDLDisplay = reader.GetString(maxDLDisplayField);
            int flagsField = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsField))
                resultAdditionalUnit.Flags = reader.GetInt32(flagsField);
            // Active and Apply use GetBoolean, so their columns must hold boolean values.
            int activeField = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeField))
                resultAdditionalUnit.Active = reader.GetBoolean(activeField);
            int createdOnField = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnField))
                resultAdditionalUnit.CreatedOn = reader.GetDateTime(createdOnField);
            int createdByField = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByField))
                resultAdditionalUnit.CreatedBy = reader.GetString(createdByField);
            int lastUpdatedOnField = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnField))
                resultAdditionalUnit.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnField);
            int lastUpdatedByField = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByField))
                resultAdditionalUnit.LastUpdatedBy = reader.GetString(lastUpdatedByField);
            int nameField = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(nameField))
                resultAdditionalUnit.Name = reader.GetString(nameField);
            int applyField = reader.GetOrdinal("Apply");
            if (!reader.IsDBNull(applyField))
                resultAdditionalUnit.Apply = reader.GetBoolean(applyField);
            int actionRequiredField = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionRequiredField))
                resultAdditionalUnit.ActionRequired = reader.GetString(actionRequiredField);

            // Any property whose column was null is returned untouched, as the constructor left
            // it.
            return resultAdditionalUnit;
        }

        #endregion
    }

    #endregion
}
