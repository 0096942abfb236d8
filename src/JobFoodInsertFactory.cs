/*
 * Builds the InsertJobFood stored-procedure command from a JobFood entity, reads a job ID back
 * from the executed command, and maps procedure parameter names to JobFood property names.
 * JobFoodRepository.Add passes this factory with the entity to the base repository's Add. On a
 * SqlException it passes the same factory to its error handler, which looks up the property named
 * before the ':' in a validation message. ConstructInsertCommand has to run first, because
 * SetNewID reads a parameter value from the command it produced.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Has no fields: the entity and the command are passed into each method rather than stored.
	/// </summary>
	internal sealed class JobFoodInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobFood>
	{
		/// <summary>
		/// Constructs an insert command.
		/// </summary>
		/// <param name="db">The database.</param>
		/// <param name="jobFood">JobFood to persist.</param>
		/// <returns>An insert command.</returns>
		public DbCommand ConstructInsertCommand(Database db, JobFood jobFood)
		{
			// Parameters are added by name and cover the job ID, shipment details, flags, audit
			// stamps and coordinators.
			DbCommand dbCommand = db.GetStoredProcCommand("InsertJobFood");

			// JobID is added as Int64 with no null check, unlike every field after it.
			db.AddInParameter(dbCommand, "jobID", System.Data.DbType.Int64, jobFood.JobID);
			// Every later field follows the same pattern. A null property adds the parameter with
			// a null value, and otherwise the property value is used. Name and DbType are
			// identical in both branches, so the command's shape never depends on which fields are
			// set.
			if (jobFood.Processor == null)
			{
				db.AddInParameter(dbCommand, "processor", System.Data.DbType.String, null);
			}
			else
			{
				db.AddInParameter(dbCommand, "processor", System.Data.DbType.String, jobFood.Processor);
			}
			if (jobFood.ProcessorDetail == null)
			{
				db.AddInParameter(dbCommand, "processorDetail", System.Data.DbType.String, null);
			}
			else
			{
				db.AddInParameter(dbCommand, "processorDetail", System.Data.DbType.String, jobFood.ProcessorDetail);
			}
			// TotalContainer and TotalCases use DbType.Int16, matching the short? criteria in
			// GetJobFoodSearchIdentity.
			if (jobFood.TotalContainer == null)
			{
				db.AddInParameter(dbCommand, "totalContainer", System.Data.DbType.Int16, null);
			}
			else
			{
				db.AddInParameter(dbCommand, "totalContainer", System.Data.DbType.Int16, jobFood.TotalContainer);
			}
			if (jobFood.PackageDetail == null)
			{
				db.AddInParameter(dbCommand, "packageDetail", System.Data.DbType.String, null);
			}
			else
			{
				db.AddInParameter(dbCommand, "packageDetail", System.Data.DbType.String, jobFood.PackageDetail);
			}
			if (jobFood.SerialNo == null)
			{
				db.AddInParameter(dbCommand, "serialNo", System.Data.DbType.String, null);
			}
			else
			{
				db.AddInParameter(dbCommand, "serialNo", System.Data.DbType.String, jobFood.SerialNo);
			}
			if (jobFood.ConsignmentGrade == null)
			{
				db.AddInParameter(dbCommand, "consignmentGrade", System.Data.DbType.String, null);
			}
			else
			{
				db.AddInParameter(dbCommand, "consignmentGrade", System.Data.DbType.String, jobFood.ConsignmentGrade);
			}
			if (jobFood.ConsignmentCode == null)
			{
				db.AddInParameter(dbCommand, "consignmentCode", System.Data.DbType.String, null);
			}
			else
			{
				db.AddInParameter(dbCommand, "consignmentCode", System.Data.DbType.String, jobFood.ConsignmentCode);
			}
			if (jobFood.RegistrationNo == null)
			{
				db.AddInParameter(dbCommand, "registrationNo", System.Data.DbType.String, null);
			}
			else
			{
				db.AddInParameter(dbCommand, "registrationNo", System.Data.DbType.String, jobFood.RegistrationNo);
			}
			if (jobFood.TotalCases == null)
			{
				db.AddInParameter(dbCommand, "totalCases", System.Data.DbType.Int16, null);
			}
			else
			{
				db.AddInParameter(dbCommand, "totalCases", System.Data.DbType.Int16, jobFood.TotalCases);
			}
			if (jobFood.SealNo == null)
			{
				db.AddInParameter(dbCommand, "sealNo", System.Data.DbType.String, null);
			}
			else
			{
				db.AddInParameter(dbCommand, "sealNo", System.Data.DbType.String, jobFood.SealNo);
			}
			if (jobFood.Brand == null)
			{
				db.AddInParameter(dbCommand, "brand", System.Data.DbType.String, null);
			}
			else
			{
				db.AddInParameter(dbCommand, "brand", System.Data.DbType.String, jobFood.Brand);
			}
			if (jobFood.DestinationCountry == null)
			{
				db.AddInParameter(dbCommand, "destinationCountry", System.Data.DbType.String, null);
			}
			else
			{
				db.AddInParameter(dbCommand, "destinationCountry", System.Data.DbType.String, jobFood.DestinationCountry);
			}
			if (jobFood.Flags == null)
			{
				db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, null);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, jobFood.Flags);
			}
			// The audit fields createdOn, createdBy, lastUpdatedOn and lastUpdatedBy are taken
			// from the entity exactly as the caller set them; nothing here stamps the current time
			// or user.
			if (jobFood.CreatedOn == null)
			{
				db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, null);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, jobFood.CreatedOn);
			}
			if (jobFood.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, null);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, jobFood.CreatedBy);
			}
			if (jobFood.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, null);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, jobFood.LastUpdatedOn);
			}
			if (jobFood.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, null);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, jobFood.LastUpdatedBy);
			}
			if (jobFood.JobCoordinator == null)
			{
				db.AddInParameter(dbCommand, "jobCoordinator", System.Data.DbType.String, null);
			}
			else
			{
				db.AddInParameter(dbCommand, "jobCoordinator", System.Data.DbType.String, jobFood.JobCoordinator);
			}
			if (jobFood.SaleCoordinator == null)
			{
				db.AddInParameter(dbCommand, "saleCoordinator", System.Data.DbType.String, null);
			}
			else
			{
				db.AddInParameter(dbCommand, "saleCoordinator", System.Data.DbType.String, jobFood.SaleCoordinator);
			}


			// The command is returned without being executed; SetNewID reads its parameter values
			// later.
			return dbCommand;
		}
		
		/// <summary>
		/// Sets the new ID into the business entity
		/// </summary>
		/// <param name="db">Database</param>
		/// <param name="command">insert command that was previously constructed by this instance</param>
		/// <param name="jobFood">JobFood business entity to insert</param>
		public void SetNewID(Database db, DbCommand command, JobFood jobFood)
		{
			// Reads the parameter named "JobID" from the executed command and unboxes it to long.
			// The stored value must therefore be a boxed long: null makes the unboxing throw
			// NullReferenceException, and DBNull makes it throw InvalidCastException.
			long newIDValue = (long)db.GetParameterValue(command, "JobID");
			// Writing the value back lets the caller read the job ID reported by the database
			// after the insert.
			jobFood.JobID = newIDValue;
		}


		/// <summary>
		/// Maps the name of a database parameter to the matching property name of the business entity
		/// associated with this repository.
		/// </summary>
		/// <param name="dbParameter">Name of the database parameter.</param>
		/// <returns>Name of the business entity property.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The lookup is case-sensitive: "createdBy" returns "CreatedBy", while a name outside
			// these cases, such as "createdby", reaches the default and throws ArgumentException.
			switch(dbParameter)
			{
			
			case "jobID":
				return "JobID";
			case "processor":
				return "Processor";
			case "processorDetail":
				return "ProcessorDetail";
			case "totalContainer":
				return "TotalContainer";
			case "packageDetail":
				return "PackageDetail";
			case "serialNo":
				return "SerialNo";
			case "consignmentGrade":
				return "ConsignmentGrade";
			case "consignmentCode":
				return "ConsignmentCode";
			case "registrationNo":
				return "RegistrationNo";
			case "totalCases":
				return "TotalCases";
			case "sealNo":
				return "SealNo";
			case "brand":
				return "Brand";
			case "destinationCountry":
				return "DestinationCountry";
			case "flags":
				return "Flags";
			case "createdOn":
				return "CreatedOn";
			case "createdBy":
				return "CreatedBy";
			case "lastUpdatedOn":
				return "LastUpdatedOn";
			case "lastUpdatedBy":
				return "LastUpdatedBy";
			case "jobCoordinator":
				return "JobCoordinator";
			case "saleCoordinator":
				return "SaleCoordinator";
			default:
                // The resource text becomes the message and the unmatched name becomes the
                // ParamName. When this is raised inside JobFoodRepository's error handler, it
                // surfaces instead of the validation exception being built there.
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
