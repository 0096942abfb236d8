/*
 * Builds the stored procedure command that inserts a JobVerifuelPickup, with one input parameter
 * for every entity property except RCount and ActionRequired. SetNewID then copies a JobID read
 * from that command back onto the entity. It reads a parameter value from the command, so it works
 * on the command ConstructInsertCommand produced, after that command has run. The name mapper
 * turns each lower-camel parameter name into its Pascal-case property name.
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
	/// Factory to construct the database command to add a new <see cref="JobVerifuelPickup"/>
	/// object to the database.
	/// </summary>
	internal sealed class JobVerifuelPickupInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobVerifuelPickup>
	{
		public DbCommand ConstructInsertCommand(Database db, JobVerifuelPickup jobVerifuelPickup)
		{
			DbCommand cmd = db.GetStoredProcCommand("InsertJobVerifuelPickup");

			// JobID is added without a null check, unlike the properties that follow.
			db.AddInParameter(cmd, "jobID", DbType.Int64, jobVerifuelPickup.JobID);

			// Each remaining property follows the same pattern. When it is null, the
			// three-argument AddInParameter overload declares the parameter with no value;
			// otherwise the value is attached. Either way the parameter list is the same eleven
			// names whatever the entity holds.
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

		public void SetNewID(Database db, DbCommand command, JobVerifuelPickup jobVerifuelPickup)
		{
			// The value is cast straight to Int64, so a database null or a boxed value of another
			// numeric type throws InvalidCastException instead of leaving JobID unchanged.
			Int64 idFromSql = (Int64)db.GetParameterValue(command, "JobID");
			jobVerifuelPickup.JobID = idFromSql;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Matching is case-sensitive: "pickupAddress" returns "PickupAddress", but
			// "PickupAddress" or any unlisted name throws ArgumentException with the unknown name
			// as the parameter name.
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
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
 DbResources.InvalidParameterName), dbParameter);
		}
	}
}
