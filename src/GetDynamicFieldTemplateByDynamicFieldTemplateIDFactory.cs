/*
 * Builds one DynamicFieldTemplate from the row a data reader is currently on. It reads the same
 * twenty columns, with the same getters and the same NULL handling, as
 * GetAllFromDynamicFieldTemplateFactory, so a column added to or removed from the entity must be
 * changed in both classes. Nineteen columns are fetched by ordinal and copied only when not NULL,
 * and Flags is fetched through DataReaderExtension.GetDataValue. The method neither advances nor
 * closes the reader, and the sealed class keeps no state between calls.
 */
using System;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides an implementation for translating an IDataReader instance into an object when
    /// executing a GetDynamicFieldTemplateByDynamicFieldTemplateIDIdentity stored procedure.
    /// </summary>
    internal sealed class GetDynamicFieldTemplateByDynamicFieldTemplateIDFactory :
                                                IDomainObjectFactory<DynamicFieldTemplate>
    {
        #region IDomainObjectFactory Members

        /// <summary>
        /// Constructs the specified instance of <see cref="DynamicFieldTemplate" /> based on the specified IDataReader instance.
        /// This method is usually required when executing a dynamic sql command (direct sql)
        /// or a stored procedure that returns a list of items.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>
        /// An instance of <see cref="DynamicFieldTemplate" />
        /// </returns>
        public DynamicFieldTemplate Construct(IDataReader reader)
        {
            // Properties whose column is NULL are never assigned, so they keep the default that
            // this new instance starts with.
            var dynamicFieldTemplate = new DynamicFieldTemplate();

            // Each lookup is by column name, so the order of columns in the result set does not
            // matter; only their names do. A name that is absent makes GetOrdinal throw before any
            // value is read.
            int ordinal = reader.GetOrdinal("BelongsTo");

            // This guard is what keeps a NULL from reaching GetString, which would throw for
            // DBNull instead of returning null.
            if (!reader.IsDBNull(ordinal))
            {
                dynamicFieldTemplate.BelongsTo = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Caption");

            if (!reader.IsDBNull(ordinal))
            {
                dynamicFieldTemplate.Caption = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(ordinal))
            {
                dynamicFieldTemplate.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(ordinal))
            {
                dynamicFieldTemplate.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("DataType");

            if (!reader.IsDBNull(ordinal))
            {
                dynamicFieldTemplate.DataType = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("DefaultValue");

            if (!reader.IsDBNull(ordinal))
            {
                dynamicFieldTemplate.DefaultValue = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Display");

            if (!reader.IsDBNull(ordinal))
            {
                dynamicFieldTemplate.Display = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("DynamicFieldTemplateID");

            if (!reader.IsDBNull(ordinal))
            {
                // The key column is guarded like every other column. A NULL DynamicFieldTemplateID
                // therefore leaves the property at its default instead of raising an error here.
                dynamicFieldTemplate.DynamicFieldTemplateID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("DynamicFieldTemplateTypeID");

            if (!reader.IsDBNull(ordinal))
            {
                dynamicFieldTemplate.DynamicFieldTemplateTypeID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("EntryType");

            if (!reader.IsDBNull(ordinal))
            {
                dynamicFieldTemplate.EntryType = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("FieldName");

            if (!reader.IsDBNull(ordinal))
            {
                dynamicFieldTemplate.FieldName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(ordinal))
            {
                dynamicFieldTemplate.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(ordinal))
            {
                dynamicFieldTemplate.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("ListSource");

            if (!reader.IsDBNull(ordinal))
            {
                // ListSource is read with GetInt32, matching the Int32 type used for the
                // listSource parameter in the update command.
                dynamicFieldTemplate.ListSource = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("LocationID");

            if (!reader.IsDBNull(ordinal))
            {
                dynamicFieldTemplate.LocationID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("ReadOnly");

            if (!reader.IsDBNull(ordinal))
            {
                dynamicFieldTemplate.ReadOnly = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("Required");

            if (!reader.IsDBNull(ordinal))
            {
                dynamicFieldTemplate.Required = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("Sequence");

            if (!reader.IsDBNull(ordinal))
            {
                dynamicFieldTemplate.Sequence = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("GroupName");

            if (!reader.IsDBNull(ordinal))
            {
                dynamicFieldTemplate.GroupName = reader.GetString(ordinal);
            }

            // Flags bypasses the IsDBNull pattern used above. Whatever GetDataValue returns for a
            // NULL value is assigned directly.
            dynamicFieldTemplate.Flags = (DataReaderExtension.GetDataValue<int>(reader, "Flags"));

            // Only the current row is consumed. If the procedure returns more rows, reading them
            // is up to the caller.
            return dynamicFieldTemplate;
        }

        #endregion
    }
}
