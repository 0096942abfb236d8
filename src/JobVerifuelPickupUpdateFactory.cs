/*
 * Builds the stored procedure command that writes every stored field of an existing
 * JobVerifuelPickup, identified by its JobID, and maps parameter names back to entity property
 * names. It sends the same eleven parameters as the insert factory, in the same order and with the
 * same null handling. It has no step that reads anything back after execution, so this factory
 * leaves the entity unmodified.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using DbResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Factory to construct the database command to update an existing
	/// <see cref="JobVerifuelPickup"/> business entity to the database.
	/// </summary>
	internal class JobVerifuelPickupUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobVerifuelPickup>
	{
	   public DbCommand ConstructUpdateCommand(Database db, JobVerifuelPickup jobVerifuelPickup)
		{
			DbCommand cmd = db.GetStoredProcCommand("UpdateJobVerifuelPickup");

			// JobID is passed without a null check; every other property below goes through the
			// null test.
			db.AddInParameter(cmd, "jobID", DbType.Int64, jobVerifuelPickup.JobID);

			// A null property becomes a parameter declared with no value instead of being left
			// out, so the call always carries all eleven parameters. Whether that clears or keeps
			// the stored column depends on the stored procedure.
			if (jobVerifuelPickup.CompanyName == null)
			{
				db.AddInParameter(cmd, "companyName", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "companyName", DbType.String, jobVerifuelPickup.CompanyName);
			}

			if (jobVerifuelPickup.ContactPerson == null)
			{
				db.AddInParameter(cmd, "contactPerson", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "contactPerson", DbType.String, jobVerifuelPickup.ContactPerson);
			}

			if (jobVerifuelPickup.EmailAddress == null)
			{
				db.AddInParameter(cmd, "emailAddress", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "emailAddress", DbType.String, jobVerifuelPickup.EmailAddress);
			}

			if (jobVerifuelPickup.PhoneNumber == null)
			{
				db.AddInParameter(cmd, "phoneNumber", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "phoneNumber", DbType.String, jobVerifuelPickup.PhoneNumber);
			}

			if (jobVerifuelPickup.PickupAddress == null)
			{
				db.AddInParameter(cmd, "pickupAddress", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "pickupAddress", DbType.String, jobVerifuelPickup.PickupAddress);
			}

			if (jobVerifuelPickup.Flags == null)
			{
				db.AddInParameter(cmd, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "flags", DbType.Int32, jobVerifuelPickup.Flags);
			}

			if (jobVerifuelPickup.CreatedOn == null)
			{
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);
			}
			else
			{
				// CreatedOn and CreatedBy are sent on update as well. An entity loaded without
				// them, for example from a reader row where those columns were null, passes them
				// as value-less parameters.
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, jobVerifuelPickup.CreatedOn);
			}

			if (jobVerifuelPickup.CreatedBy == null)
			{
				db.AddInParameter(cmd, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "createdBy", DbType.String, jobVerifuelPickup.CreatedBy);
			}

			if (jobVerifuelPickup.LastUpdatedOn == null)
			{
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, jobVerifuelPickup.LastUpdatedOn);
			}

			if (jobVerifuelPickup.LastUpdatedBy == null)
			{
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, jobVerifuelPickup.LastUpdatedBy);
			}

			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Same case-sensitive table as the insert factory: "lastUpdatedBy" returns
			// "LastUpdatedBy", while "RCount" or "actionRequired" throws ArgumentException.
			switch (dbParameter)
            {
                case "jobID": return "JobID";
                case "companyName": return "CompanyName";
                case "contactPerson": return "ContactPerson";
                case "emailAddress": return "EmailAddress";
                case "phoneNumber": return "PhoneNumber";
                case "pickupAddress": return "PickupAddress";
                case "flags": return "Flags";
                case "createdOn": return "CreatedOn";
                case "createdBy": return "CreatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "lastUpdatedBy": return "LastUpdatedBy";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DbResources.InvalidParameterName), dbParameter);
        }
    }
}
