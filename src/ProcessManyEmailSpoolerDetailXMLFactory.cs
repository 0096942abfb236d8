/*
 * Builds one EmailSpoolerDetail from the current row of a result set that carries ActionRequired
 * besides the usual detail columns. Each of the twelve columns is found by name and copied only
 * when not DB null. The reader is read but never advanced.
 */
#region Using Directives
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Text;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess 
{
    internal class ProcessManyEmailSpoolerDetailXMLFactory : IDomainObjectFactory<EmailSpoolerDetail> 
    {
        public EmailSpoolerDetail Construct(System.Data.IDataReader reader)
        {
            var emailSpoolerDetail = new EmailSpoolerDetail();
            
            // Every named column must be in the result set, since GetOrdinal throws for an unknown
            // name; the order of the columns does not matter.
            var emailSpoolerDetailIDOrdinal = reader.GetOrdinal("EmailSpoolerDetailID");
 
            if (!reader.IsDBNull(emailSpoolerDetailIDOrdinal))
            {
                // Both IDs need 64-bit integer columns, because GetInt64 does not convert from
                // narrower types and throws InvalidCastException.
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
                // Flags is read as a 32-bit integer.
                emailSpoolerDetail.Flags = reader.GetInt32(flagsOrdinal);
            }

            var activeOrdinal = reader.GetOrdinal("Active");
 
            if (!reader.IsDBNull(activeOrdinal))
            {
                emailSpoolerDetail.Active = reader.GetBoolean(activeOrdinal);
            }

            var createdOnOrdinal = reader.GetOrdinal("CreatedOn");
 
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                // The dates are read with GetDateTime, and a DB null leaves the property as the
                // constructor left it.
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


            // ActionRequired is read as a string. It is the only column this factory reads beyond
            // the eleven it shares with GetAllFromEmailSpoolerDetailFactory.
            var actionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
 
            if (!reader.IsDBNull(actionRequiredOrdinal))
            {
                // A null ActionRequired leaves the property at its initial value.
                emailSpoolerDetail.ActionRequired = reader.GetString(actionRequiredOrdinal);
            }

            return emailSpoolerDetail;
        }
    }
}
