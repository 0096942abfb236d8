/*
 * Builds the Status that StatusRepository.GetStatusByLocationID returns through FindOne, filling
 * eleven properties from columns of the same name on the current reader row. Each column is looked
 * up with GetOrdinal, which throws if the procedure's result set lacks that name, and is then read
 * only when it is not database NULL. NULL columns leave the property as a new Status has it. The
 * reader is not advanced here; moving between rows is left to the caller.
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
    internal sealed class GetStatusByLocationIDFactory : IDomainObjectFactory<Status>
    {
        #region IDomainObjectFactory<Status> Members

        /// <summary>
        /// Implements <see cref="IDomainObjectFactory{TEntity}.Construct"/>
        /// </summary>
        /// <param name="reader">Data reader positioned on the current result set.</param>
        /// <returns>An instance of domain object 'Status'.</returns>
        public Status Construct(IDataReader reader)
        {
            // A new Status per call, so repeated calls for several rows never share an object.
            var status = new Status();
            int iCreatedBy = reader.GetOrdinal("CreatedBy");
            // Skipping NULL columns avoids the exception a typed getter raises on a NULL value and
            // leaves CreatedBy at its default.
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
                // Both the location filter column and the other integer columns must hold 32-bit
                // values, or GetInt32 throws InvalidCastException.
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
                // StatusColor is copied as stored, as a string with no parsing or checking.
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
            // An all-NULL row still yields a Status object, never null.
            return status;
        }

        #endregion
    }
}
