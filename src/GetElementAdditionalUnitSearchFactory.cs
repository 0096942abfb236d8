/*
 * Builds one ElementAdditionalUnit from the current row of a search result set. Besides the unit's
 * own columns, it reads an RCount column and the Name and Apply columns. Every column is fetched
 * by name, skipped when it is database null, and read with a getter of a fixed type. The result
 * set's column names and SQL types must therefore match exactly, or the read throws.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Responsible for constructing the concrete objects based on the data retrieved from the database.
    /// </summary>
    internal class GetElementAdditionalUnitSearchFactory : IDomainObjectFactory<ElementAdditionalUnit>
    {
        #region IDomainObjectFactory<ElementAdditionalUnit> Members

        public ElementAdditionalUnit Construct(IDataReader reader)
        {
            ElementAdditionalUnit elementAdditionalUnit = new ElementAdditionalUnit();
            // RCount is read first and copied to the entity's RCount property. Like every column,
            // its absence from the result set makes GetOrdinal throw.
            Int32 rCOUNT = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCOUNT))
            {
                elementAdditionalUnit.RCount = reader.GetInt32(rCOUNT);
            }

            Int32 elementAdditionalUnitIDField = reader.GetOrdinal("ElementAdditionalUnitID");
            if (!reader.IsDBNull(elementAdditionalUnitIDField))
            {
                elementAdditionalUnit.ElementAdditionalUnitID = reader.GetInt32(elementAdditionalUnitIDField);
            }

            Int32 belongsToField = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsToField))
            {
                elementAdditionalUnit.BelongsTo = reader.GetString(belongsToField);
            }

            Int32 recordIDField = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(recordIDField))
            {
                // RecordID is a 64-bit integer for this entity, unlike the text RecordID of email
                // signature templates. A column of another integer width makes GetInt64 throw.
                elementAdditionalUnit.RecordID = reader.GetInt64(recordIDField);
            }

            Int32 unitIDField = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(unitIDField))
            {
                elementAdditionalUnit.UnitID = reader.GetInt32(unitIDField);
            }

            Int32 displayFormatField = reader.GetOrdinal("DisplayFormat");
            if (!reader.IsDBNull(displayFormatField))
            {
                elementAdditionalUnit.DisplayFormat = reader.GetString(displayFormatField);
            }

            // MinDL, MaxDL and their display forms are read with GetString, so these columns must
            // be text rather than numeric.
            Int32 minDLField = reader.GetOrdinal("MinDL");
            if (!reader.IsDBNull(minDLField))
            {
                elementAdditionalUnit.MinDL = reader.GetString(minDLField);
            }

            Int32 minDLDisplayField = reader.GetOrdinal("MinDLDisplay");
            if (!reader.IsDBNull(minDLDisplayField))
            {
                elementAdditionalUnit.MinDLDisplay = reader.GetString(minDLDisplayField);
            }

            Int32 maxDLField = reader.GetOrdinal("MaxDL");
            if (!reader.IsDBNull(maxDLField))
            {
                elementAdditionalUnit.MaxDL = reader.GetString(maxDLField);
            }

            Int32 maxDLDisplayField = reader.GetOrdinal("MaxDLDisplay");
            if (!reader.IsDBNull(maxDLDisplayField))
            {
                elementAdditionalUnit.MaxDLDisplay = reader.GetString(maxDLDisplayField);
            }

            Int32 flagsField = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsField))
            {
                // Flags is read as a 32-bit integer, matching the DbType.Int32 the search sends as
                // a criterion.
                elementAdditionalUnit.Flags = reader.GetInt32(flagsField);
            }

            Int32 activeField = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeField))
            {
                // Active and Apply are read with GetBoolean, so both columns must be bit-typed.
                elementAdditionalUnit.Active = reader.GetBoolean(activeField);
            }

            Int32 createdOnField = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnField))
            {
                elementAdditionalUnit.CreatedOn = reader.GetDateTime(createdOnField);
            }

            Int32 createdByField = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByField))
            {
                elementAdditionalUnit.CreatedBy = reader.GetString(createdByField);
            }

            Int32 lastUpdatedOnField = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnField))
            {
                elementAdditionalUnit.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnField);
            }

            Int32 lastUpdatedByField = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByField))
            {
                elementAdditionalUnit.LastUpdatedBy = reader.GetString(lastUpdatedByField);
            }

            // Name is read only when present and not null; a null leaves the property at its
            // constructed default.
            Int32 nameField = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(nameField))
            {
                elementAdditionalUnit.Name = reader.GetString(nameField);
            }

            Int32 applyField = reader.GetOrdinal("Apply");
            if (!reader.IsDBNull(applyField))
            {
                elementAdditionalUnit.Apply = reader.GetBoolean(applyField);
            }

            // The entity is returned with every non-null column copied; the factory keeps no
            // state, so it can be reused for each row.
            return elementAdditionalUnit;
        }

        #endregion
    }
}
