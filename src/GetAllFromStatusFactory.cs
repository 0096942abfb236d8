/*
 * Turns the current row of a data reader into a new Status object, copying eleven columns by name
 * into the matching properties. Because each column is found by name, the column order in the
 * result set does not matter, but every named column must be present, since GetOrdinal throws for
 * an absent name. A column holding database NULL is skipped, so that property keeps the value a
 * new Status starts with. The reader is only read here and never advanced, so the caller moves
 * from row to row and calls Construct once per row.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory class defining how a Status object should be Selected in the repository based on a parameter.
    /// </summary>
    /// <remarks>
    /// This class Defines the behavior and data of a Status object.
    /// </remarks>
    internal class GetAllFromStatusFactory : IDomainObjectFactory<Status>
    {
        /// <summary>
        /// Implements <see cref="IDomainObjectFactory{TEntity}.Construct"/>
        /// </summary>
        /// <param name="reader">Data reader positioned on the current result set.</param>
        /// <returns>An instance of domain object 'Status'.</returns>
        public Status Construct(IDataReader reader)
        {
            // A fresh object is made on each call, so nothing from an earlier row carries over.
            var status = new Status();
            int iCreatedBy = reader.GetOrdinal("CreatedBy");
            // IsDBNull is checked first because a typed getter such as GetString throws on a NULL
            // column instead of returning null.
            if (!reader.IsDBNull(iCreatedBy))
            {
                status.CreatedBy = reader.GetString(iCreatedBy);
            }
            int iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iCreatedOn))
            {
                status.CreatedOn = reader.GetDateTime(iCreatedOn);
            }
            int iFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(iFlags))
            {
                // GetInt32 needs the column to hold a 32-bit integer, and another stored type
                // makes the call throw InvalidCastException.
                status.Flags = reader.GetInt32(iFlags);
            }
            int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedBy))
            {
                status.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
            }
            int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOn))
            {
                status.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            }
            int iLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(iLocationID))
            {
                status.LocationID = reader.GetInt32(iLocationID);
            }
            int iStatusID = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(iStatusID))
            {
                status.StatusID = reader.GetInt32(iStatusID);
            }
            int iStatusName = reader.GetOrdinal("StatusName");
            if (!reader.IsDBNull(iStatusName))
            {
                status.StatusName = reader.GetString(iStatusName);
            }
            int iStatusColor = reader.GetOrdinal("StatusColor");
            if (!reader.IsDBNull(iStatusColor))
            {
                status.StatusColor = reader.GetString(iStatusColor);
            }
            int iStatusTypeID = reader.GetOrdinal("StatusTypeID");
            if (!reader.IsDBNull(iStatusTypeID))
            {
                status.StatusTypeID = reader.GetInt32(iStatusTypeID);
            }
            int iStatusAbbreviation = reader.GetOrdinal("StatusAbbreviation");
            if (!reader.IsDBNull(iStatusAbbreviation))
            {
                status.StatusAbbreviation = reader.GetString(iStatusAbbreviation);
            }
            // The object is returned even when every column was NULL. Callers then get an object
            // with default values, not null.
            return status;
        }
    }
}
