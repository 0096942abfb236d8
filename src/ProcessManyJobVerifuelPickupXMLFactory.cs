/*
 * Turns each row returned by the batch XML processing procedure into a JobVerifuelPickup entity.
 * It reads the same columns as the search row factory except RCount, and adds ActionRequired as a
 * string. Construct is called once per row on a reader already positioned on that row. Each column
 * is found by name and copied with its typed getter, and a database null leaves that property at
 * the value a new entity starts with.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Factory for converting a batch of <see cref="JobVerifuelPickup" />
	/// as XML to <see cref="JobVerifuelPickup" />.
	/// </summary>
	internal class ProcessManyJobVerifuelPickupXMLFactory : IDomainObjectFactory<JobVerifuelPickup>
	{
        /// <summary>
        /// All twelve column names must be present in the result set, because GetOrdinal throws
        /// IndexOutOfRangeException for a missing one. For example, a result set with RCount but no
        /// ActionRequired fails at the last lookup, after every other property has been read.
        /// </summary>
        public JobVerifuelPickup Construct(IDataReader reader)
        {
            JobVerifuelPickup jobVerifuelPickup = new JobVerifuelPickup();

            int jobIDOrdinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDOrdinal))
            {
                jobVerifuelPickup.JobID = reader.GetInt64(jobIDOrdinal);
            }

            int companyNameOrdinal = reader.GetOrdinal("CompanyName");
            if (!reader.IsDBNull(companyNameOrdinal))
            {
                jobVerifuelPickup.CompanyName = reader.GetString(companyNameOrdinal);
            }

            int contactPersonOrdinal = reader.GetOrdinal("ContactPerson");
            if (!reader.IsDBNull(contactPersonOrdinal))
            {
                jobVerifuelPickup.ContactPerson = reader.GetString(contactPersonOrdinal);
            }

            int emailAddressOrdinal = reader.GetOrdinal("EmailAddress");
            if (!reader.IsDBNull(emailAddressOrdinal))
            {
                jobVerifuelPickup.EmailAddress = reader.GetString(emailAddressOrdinal);
            }

            int phoneNumberOrdinal = reader.GetOrdinal("PhoneNumber");
            if (!reader.IsDBNull(phoneNumberOrdinal))
            {
                jobVerifuelPickup.PhoneNumber = reader.GetString(phoneNumberOrdinal);
            }

            int pickupAddressOrdinal = reader.GetOrdinal("PickupAddress");
            if (!reader.IsDBNull(pickupAddressOrdinal))
            {
                jobVerifuelPickup.PickupAddress = reader.GetString(pickupAddressOrdinal);
            }

            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                // Flags is read as a 32-bit integer, matching the Int32 parameter type the insert
                // and update factories use for it.
                jobVerifuelPickup.Flags = reader.GetInt32(flagsOrdinal);
            }

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                jobVerifuelPickup.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                jobVerifuelPickup.CreatedBy = reader.GetString(createdByOrdinal);
            }

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                jobVerifuelPickup.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                jobVerifuelPickup.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }

            // ActionRequired is read with GetString, so the column has to be a character type; a
            // numeric column here makes the getter throw InvalidCastException.
            int actionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionRequiredOrdinal))
            {
                jobVerifuelPickup.ActionRequired = reader.GetString(actionRequiredOrdinal);
            }

            return jobVerifuelPickup;
        }
	}
}
