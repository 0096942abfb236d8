/*
 * Builds one EmailSpoolerDetail from the current row of a data reader. Each column is found by
 * name with GetOrdinal and copied only when it is not DB null, so a null column leaves the
 * property at the new object's initial value. Construct never advances the reader, so the caller
 * must position it on a row first and call Construct once per row.
 */
#region Using Directives
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Text;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess 
{
    internal class GetAllFromEmailSpoolerDetailFactory : IDomainObjectFactory<EmailSpoolerDetail> 
    {
        public EmailSpoolerDetail Construct(System.Data.IDataReader reader)
        {
            var emailSpoolerDetail = new EmailSpoolerDetail();
            
            // GetOrdinal throws if the result set has no column of this name. Every column read
            // here must therefore be returned by the query, even when all its values are null.
            var emailSpoolerDetailIDOrdinal = reader.GetOrdinal("EmailSpoolerDetailID");
 
            if (!reader.IsDBNull(emailSpoolerDetailIDOrdinal))
            {
                // The typed getters do not convert. Both IDs must come back as 64-bit integers and
                // LocationID and Flags as 32-bit integers, or the call throws
                // InvalidCastException.
                emailSpoolerDetail.EmailSpoolerDetailID = reader.GetInt64(emailSpoolerDetailIDOrdinal);
            }

            var emailSpoolerIDOrdinal = reader.GetOrdinal("EmailSpoolerID");
 
            if (!reader.IsDBNull(emailSpoolerIDOrdinal))
            {
                emailSpoolerDetail.EmailSpoolerID = reader.GetInt64(emailSpoolerIDOrdinal);
            }

            var locationIDOrdinal = reader.GetOrdinal("LocationID");
 
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                emailSpoolerDetail.LocationID = reader.GetInt32(locationIDOrdinal);
            }

            var belongsToOrdinal = reader.GetOrdinal("BelongsTo");
 
            if (!reader.IsDBNull(belongsToOrdinal))
            {
                emailSpoolerDetail.BelongsTo = reader.GetString(belongsToOrdinal);
            }

            var recordIDOrdinal = reader.GetOrdinal("RecordID");
 
            if (!reader.IsDBNull(recordIDOrdinal))
            {
                emailSpoolerDetail.RecordID = reader.GetString(recordIDOrdinal);
            }

            var flagsOrdinal = reader.GetOrdinal("Flags");
 
            if (!reader.IsDBNull(flagsOrdinal))
            {
                emailSpoolerDetail.Flags = reader.GetInt32(flagsOrdinal);
            }

            var activeOrdinal = reader.GetOrdinal("Active");
 
            if (!reader.IsDBNull(activeOrdinal))
            {
                // Active is read with GetBoolean, so the column must hold a boolean type.
                emailSpoolerDetail.Active = reader.GetBoolean(activeOrdinal);
            }

            var createdOnOrdinal = reader.GetOrdinal("CreatedOn");
 
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                emailSpoolerDetail.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }

            var createdByOrdinal = reader.GetOrdinal("CreatedBy");
 
            if (!reader.IsDBNull(createdByOrdinal))
            {
                emailSpoolerDetail.CreatedBy = reader.GetString(createdByOrdinal);
            }

            var lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
 
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                emailSpoolerDetail.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }

            var lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
 
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                emailSpoolerDetail.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }


            return emailSpoolerDetail;
        }
    }
}
