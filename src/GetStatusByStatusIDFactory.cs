/*
 * Builds the Status that StatusRepository.GetStatusByStatusID returns through FindOne, reading
 * eleven named columns from the reader's current row. Each column's position is found by name with
 * GetOrdinal, so column order is free but each name must appear, or the call throws. A column is
 * copied only when it is not database NULL; otherwise the property keeps the value a fresh Status
 * has. Construct does not call Read, so the caller must have the reader positioned on a row before
 * calling it.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Text;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory class defining how a Status object should be Selected in the repository based on a parameter.
    /// </summary>
    /// <remarks>
    /// This class Defines the behavior and data of a Status object.
    /// </remarks>
    internal sealed class GetStatusByStatusIDFactory : IDomainObjectFactory<Status>
    {
        #region IDomainObjectFactory<Status> Members

        /// <summary>
        /// Implements <see cref="IDomainObjectFactory{TEntity}.Construct"/>
        /// </summary>
        /// <param name="reader">Data reader positioned on the current result set.</param>
        /// <returns>An instance of domain object 'Status'.</returns>
        public Status Construct(IDataReader reader)
        {
            // Made anew for each row so results are independent objects.
            var status = new Status();
            int iCreatedBy = reader.GetOrdinal("CreatedBy");
            // The NULL check comes before GetString, which throws on a NULL column rather than
            // returning null.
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
                // StatusID is read only when present. A NULL key leaves the default rather than
                // raising an error.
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
                // StatusTypeID must be stored as a 32-bit integer for GetInt32 to succeed.
                status.StatusTypeID = reader.GetInt32(iStatusTypeID);
            }
            int iStatusAbbreviation = reader.GetOrdinal("StatusAbbreviation");
            if (!reader.IsDBNull(iStatusAbbreviation))
            {
                status.StatusAbbreviation = reader.GetString(iStatusAbbreviation);
            }
            // Returned even when no column held a value, so an empty row gives a default-filled
            // Status.
            return status;
        }
        #endregion
    }
}
