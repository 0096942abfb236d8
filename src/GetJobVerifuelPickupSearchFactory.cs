/*
 * Turns the current row of a data reader, as returned by the job pickup search, into one
 * JobVerifuelPickup entity. Construct is called once per row on a reader the caller has already
 * advanced. It finds each column by name and copies it with the typed getter for that column's
 * type. It skips any column holding a database null, so that property keeps the value a new
 * JobVerifuelPickup starts with.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Factory for converting rows in a <see cref="System.Data.IDataReader"/>
	/// to <see cref="JobVerifuelPickup"/> browsing objects.
	/// </summary>
	internal class GetJobVerifuelPickupSearchFactory : IDomainObjectFactory<JobVerifuelPickup>
	{
        /// <summary>
        /// Every column named here must exist in the result set, because GetOrdinal throws
        /// IndexOutOfRangeException for a missing name, so renaming an output column breaks every
        /// row. The getters also need matching column types; for example, a JobID column returned
        /// as a 32-bit int can make GetInt64 throw InvalidCastException.
        /// </summary>
        public JobVerifuelPickup Construct(IDataReader reader)
        {
            JobVerifuelPickup jobVerifuelPickup = new JobVerifuelPickup();

            // RCount is read only by this row factory; none of the insert, update or search
            // command factories send it, so its value comes from the search result itself.
            int rCountOrdinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountOrdinal))
            {
                jobVerifuelPickup.RCount = reader.GetInt32(rCountOrdinal);
            }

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
                jobVerifuelPickup.Flags = reader.GetInt32(flagsOrdinal);
            }

            // CreatedOn and LastUpdatedOn are copied as the DateTime values the reader returns,
            // with no time zone conversion here.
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

            return jobVerifuelPickup;
        }
	}
}
