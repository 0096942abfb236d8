/*
 * Provides the read-side factories for JobVerifuelPickup records. Two selection factories build
 * stored-procedure commands, one for all rows and one for a single row by a 64-bit job key, and
 * two row factories turn the reader's current row into a JobVerifuelPickup. Both row factories
 * read the same eleven columns by name with the same null handling. The selection factories also
 * act as name mappers, so a raised validation error can be tied to an entity property.
 */
#pragma warning disable S101, S104

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
#pragma warning disable S103, SCS0008
    /// <summary>
    /// Maps one row of the all-rows procedure. JobID is read with GetInt64, so that column must
    /// come back as a 64-bit integer, while Flags is read as a 32-bit one. A NULL column leaves the
    /// property at whatever the new instance holds.
    /// </summary>
    internal class GetAllFromJobVerifuelPickupFactory
    : IDomainObjectFactory<BusinessEntities.JobVerifuelPickup>
    {
        #region IDomainObjectFactory<BusinessEntities.JobVerifuelPickup> Members

        /// <summary>
        /// GetOrdinal throws IndexOutOfRangeException for a missing column, so the procedure must
        /// return every one of these eleven names; their order does not matter.
        /// </summary>
        public BusinessEntities.JobVerifuelPickup Construct(IDataReader reader)
        {
            var instance = new BusinessEntities.JobVerifuelPickup();

            

            int dbColumn = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.JobID = reader.GetInt64(dbColumn);
            }
                                    

            dbColumn = reader.GetOrdinal("CompanyName");
            if (!reader.IsDBNull(dbColumn))
            {
                // The string columns are assigned only when not NULL, so this code never writes
                // null into them itself.
                instance.CompanyName = reader.GetString(dbColumn);
            }
                                    

            dbColumn = reader.GetOrdinal("ContactPerson");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.ContactPerson = reader.GetString(dbColumn);
            }
                                    

            dbColumn = reader.GetOrdinal("EmailAddress");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.EmailAddress = reader.GetString(dbColumn);
            }
                                    

            dbColumn = reader.GetOrdinal("PhoneNumber");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.PhoneNumber = reader.GetString(dbColumn);
            }
                                    

            dbColumn = reader.GetOrdinal("PickupAddress");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.PickupAddress = reader.GetString(dbColumn);
            }
                                    

            dbColumn = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.Flags = reader.GetInt32(dbColumn);
            }
                                    

            dbColumn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(dbColumn))
            {
                // CreatedOn and LastUpdatedOn are read with GetDateTime and need date-and-time
                // columns.
                instance.CreatedOn = reader.GetDateTime(dbColumn);
            }
                                    

            dbColumn = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.CreatedBy = reader.GetString(dbColumn);
            }
                                    

            dbColumn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.LastUpdatedOn = reader.GetDateTime(dbColumn);
            }
                                    

            dbColumn = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.LastUpdatedBy = reader.GetString(dbColumn);
            }
                                    

            return instance;
        }

        #endregion
    }
#pragma warning restore S103, SCS0008
    /// <summary>
    /// Builds the parameterless GetAllFromJobVerifuelPickup call; the NullableIdentity argument is
    /// required by the interface signature but is never read.
    /// </summary>
    internal sealed class GetAllFromJobVerifuelPickupSelectionFactory
    : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        public DbCommand ConstructSelectCommand(
            Database db,
            NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromJobVerifuelPickup");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The command has no parameters, so there is no name to map and every call throws
        /// ArgumentException carrying the given name as its parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }

#pragma warning disable S103, SCS0008
    /// <summary>
    /// Same eleven-column mapping as the all-rows factory, applied to the result of the by-JobID
    /// procedure.
    /// </summary>
    internal sealed class GetJobVerifuelPickupByJobIDFactory
    : IDomainObjectFactory<BusinessEntities.JobVerifuelPickup>
    {
        #region IDomainObjectFactory<BusinessEntities.JobVerifuelPickup> Members

        public BusinessEntities.JobVerifuelPickup Construct(IDataReader reader)
        {
            var instance = new BusinessEntities.JobVerifuelPickup();

            

            int dbColumn = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.JobID = reader.GetInt64(dbColumn);
            }
                                    

            dbColumn = reader.GetOrdinal("CompanyName");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.CompanyName = reader.GetString(dbColumn);
            }
                                    

            dbColumn = reader.GetOrdinal("ContactPerson");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.ContactPerson = reader.GetString(dbColumn);
            }
                                    

            dbColumn = reader.GetOrdinal("EmailAddress");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.EmailAddress = reader.GetString(dbColumn);
            }
                                    

            dbColumn = reader.GetOrdinal("PhoneNumber");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.PhoneNumber = reader.GetString(dbColumn);
            }
                                    

            dbColumn = reader.GetOrdinal("PickupAddress");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.PickupAddress = reader.GetString(dbColumn);
            }
                                    

            dbColumn = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.Flags = reader.GetInt32(dbColumn);
            }
                                    

            dbColumn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.CreatedOn = reader.GetDateTime(dbColumn);
            }
                                    

            dbColumn = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.CreatedBy = reader.GetString(dbColumn);
            }
                                    

            dbColumn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.LastUpdatedOn = reader.GetDateTime(dbColumn);
            }
                                    

            dbColumn = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(dbColumn))
            {
                instance.LastUpdatedBy = reader.GetString(dbColumn);
            }
                                    

            return instance;
        }

        #endregion
    }
#pragma warning restore S103, SCS0008
    /// <summary>
    /// Builds GetJobVerifuelPickupByJobID with one Int64 input named JobID, matching the long key
    /// that the repository passes in.
    /// </summary>
    internal sealed class GetJobVerifuelPickupByJobIDSelectionFactory
    : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<long> Members

        public DbCommand ConstructSelectCommand(
            Database db,
            long JobID)
        {
            var selectCommand =
                db.GetStoredProcCommand("GetJobVerifuelPickupByJobID");

            db.AddInParameter(selectCommand, "JobID", System.Data.DbType.Int64, JobID);
            

            return selectCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Case-sensitive: only 'JobID' maps, to the same name; anything else throws
        /// ArgumentException with that name as its parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                                case "JobID":
                    return "JobID";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
