/*
 * Builds one ElementAdditionalUnit from each row that the XML batch procedure returns. It reads
 * the same unit columns as the search factory, except RCount, and adds an ActionRequired column
 * read as text. Each column is located by name, skipped when database null, and read with a getter
 * of a fixed type. A missing column or a mismatched SQL type makes the read throw.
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
    internal class ProcessManyElementAdditionalUnitXMLFactory : IDomainObjectFactory<ElementAdditionalUnit>
    {
        #region IDomainObjectFactory<ElementAdditionalUnit> Members

        public ElementAdditionalUnit Construct(IDataReader reader)
        {
            ElementAdditionalUnit elementAdditionalUnit = new ElementAdditionalUnit();
            // Ordinals are looked up again on every call because the factory keeps no state
            // between rows.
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
                // RecordID must be a 64-bit integer column; another width makes GetInt64 throw
                // InvalidCastException.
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

            // The detection-limit values and their display forms are read as strings, not numbers.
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
                elementAdditionalUnit.Flags = reader.GetInt32(flagsField);
            }

            Int32 activeField = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeField))
            {
                // Active and Apply are read with GetBoolean and must be bit-typed columns.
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

            // ActionRequired is read only by this factory; the search factory leaves that property
            // unset on its results.
            Int32 actionRequired = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionRequired))
            {
                elementAdditionalUnit.ActionRequired = reader.GetString(actionRequired);
            }

            // Null columns keep the defaults set by the ElementAdditionalUnit constructor.
            return elementAdditionalUnit;
        }

        #endregion
    }
}
