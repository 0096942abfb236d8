/*
 * Turns the row an open data reader is positioned on into a new EquationType, reading eight
 * columns by name. Whenever a column is DBNull, the matching property keeps its default. The
 * method never calls Read, so moving from row to row is up to the caller.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Creates an instance of EquationType, populates it with values from a supplied DataReader, and returns it.
    /// </summary>
    internal class GetAllFromEquationTypeFactory
                  : IDomainObjectFactory<EquationType>
    {
        #region IDomainObjectFactory<EquationType> Members

        /// <summary>
        /// Constructs the specified reader.
        /// </summary>
        /// <param name="reader">An open IDataReader which points at a record to map to a EquationType instance.</param>
        /// <returns></returns>
        public EquationType Construct(IDataReader reader)
        {
            // A fresh instance is built for every row, so no state carries over between rows.
            EquationType equationType = new EquationType();

            int ordinal = 0;

            // GetOrdinal looks columns up by name, so their order in the result set does not
            // matter. A missing column makes GetOrdinal throw instead of leaving the property
            // unset.
            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                // Inside this block the column is known to be non-null, so the conditional always
                // takes the GetBoolean branch.
                equationType.Active = (reader.IsDBNull(ordinal)) ? null : reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                equationType.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                equationType.CreatedOn = (reader.IsDBNull(ordinal)) ? null : reader.GetDateTime(ordinal);
            }

            // The "EquationType" column fills the EquationTypeName property.
            ordinal = reader.GetOrdinal("EquationType");
            if (!reader.IsDBNull(ordinal))
            {
                equationType.EquationTypeName = reader.GetString(ordinal);
            }

            // GetInt32 requires an int column. A column of another numeric type makes the reader
            // throw an InvalidCastException.
            ordinal = reader.GetOrdinal("EquationTypeID");
            if (!reader.IsDBNull(ordinal))
            {
                equationType.EquationTypeID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                equationType.Flags = (reader.IsDBNull(ordinal)) ? null : reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                equationType.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                equationType.LastUpdatedOn = (reader.IsDBNull(ordinal)) ? null : reader.GetDateTime(ordinal);
            }

            return equationType;
        }

        #endregion
    }
}
