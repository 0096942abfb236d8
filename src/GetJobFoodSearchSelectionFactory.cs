/*
 * Turns a GetJobFoodSearchIdentity into a command for the GetJobFoodSearch stored procedure, and
 * translates that procedure's parameter names back into identity property names.
 * JobFoodRepository.GetJobFoodSearch builds the identity and hands this factory to Find to get the
 * command. On a SqlException it passes the same factory to its error handler. That handler splits
 * a validation message at ':' and asks MapDbParameterToBusinessEntityProperty for the property
 * matching the first part, so both methods must spell the parameter names the same way.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Has no fields, so one instance can build any number of commands.
	/// </summary>
	internal sealed class GetJobFoodSearchSelectionFactory : ISelectionFactory< GetJobFoodSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		
		
		/// <summary>
		/// Constructs a select command.
		/// </summary>
		/// <param name="db">The database.</param>
		/// <param name="domainObject">The domain object.</param>
		/// <returns>A select command.</returns>
		public DbCommand ConstructSelectCommand(Database db, GetJobFoodSearchIdentity domainObject)
		{
			// The command only names the procedure. Every identity property is added below whether
			// or not it is null, so the command always carries the same parameter set.
			DbCommand dbCommand = db.GetStoredProcCommand("GetJobFoodSearch");
			// Each DbType follows the CLR type of its property: long? to Int64, short? to Int16,
			// int? to Int32, DateTime? to DateTime and string to String. Changing a property's
			// type means changing its DbType here as well.
			db.AddInParameter(dbCommand, "jobID",System.Data.DbType.Int64, domainObject.JobID);
			db.AddInParameter(dbCommand, "processor",System.Data.DbType.String, domainObject.Processor);
			db.AddInParameter(dbCommand, "processorDetail",System.Data.DbType.String, domainObject.ProcessorDetail);
			db.AddInParameter(dbCommand, "totalContainer",System.Data.DbType.Int16, domainObject.TotalContainer);
			db.AddInParameter(dbCommand, "packageDetail",System.Data.DbType.String, domainObject.PackageDetail);
			db.AddInParameter(dbCommand, "serialNo",System.Data.DbType.String, domainObject.SerialNo);
			db.AddInParameter(dbCommand, "consignmentGrade",System.Data.DbType.String, domainObject.ConsignmentGrade);
			db.AddInParameter(dbCommand, "consignmentCode",System.Data.DbType.String, domainObject.ConsignmentCode);
			db.AddInParameter(dbCommand, "registrationNo",System.Data.DbType.String, domainObject.RegistrationNo);
			db.AddInParameter(dbCommand, "totalCases",System.Data.DbType.Int16, domainObject.TotalCases);
			db.AddInParameter(dbCommand, "sealNo",System.Data.DbType.String, domainObject.SealNo);
			db.AddInParameter(dbCommand, "brand",System.Data.DbType.String, domainObject.Brand);
			db.AddInParameter(dbCommand, "destinationCountry",System.Data.DbType.String, domainObject.DestinationCountry);
			db.AddInParameter(dbCommand, "flags",System.Data.DbType.Int32, domainObject.Flags);
			// FlagsOperator is sent next to Flags as a separate Int32; this code gives neither
			// value a meaning of its own.
			db.AddInParameter(dbCommand, "flagsOperator",System.Data.DbType.Int32, domainObject.FlagsOperator);
			db.AddInParameter(dbCommand, "currentPage",System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize",System.Data.DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy",System.Data.DbType.String, domainObject.SortBy);
			db.AddInParameter(dbCommand, "lab",System.Data.DbType.Int32, domainObject.Lab);
			db.AddInParameter(dbCommand, "jobName",System.Data.DbType.String, domainObject.JobName);
			db.AddInParameter(dbCommand, "productID",System.Data.DbType.Int32, domainObject.ProductID);
			db.AddInParameter(dbCommand, "jobStatusID",System.Data.DbType.Int32, domainObject.JobStatusID);
			db.AddInParameter(dbCommand, "jobTypeID",System.Data.DbType.Int32, domainObject.JobTypeID);
			db.AddInParameter(dbCommand, "workTypeID",System.Data.DbType.Int32, domainObject.WorkTypeID);
			db.AddInParameter(dbCommand, "gradeID",System.Data.DbType.Int32, domainObject.GradeID);
			db.AddInParameter(dbCommand, "clientID",System.Data.DbType.Int32, domainObject.ClientID);
			db.AddInParameter(dbCommand, "receivedDateFrom",System.Data.DbType.DateTime, domainObject.ReceivedDateFrom);
			db.AddInParameter(dbCommand, "receivedDateTo",System.Data.DbType.DateTime, domainObject.ReceivedDateTo);
			db.AddInParameter(dbCommand, "targetDateFrom",System.Data.DbType.DateTime, domainObject.TargetDateFrom);
			db.AddInParameter(dbCommand, "targetDateTo",System.Data.DbType.DateTime, domainObject.TargetDateTo);
			db.AddInParameter(dbCommand, "sampleID",System.Data.DbType.String, domainObject.SampleID);
			db.AddInParameter(dbCommand, "productCategory",System.Data.DbType.String, domainObject.ProductCategory);
			// List-style filters such as jobStatusIDs, invoiceStatusIDs and multipleLocationIds
			// each travel as a single string, and no splitting or checking of the list is done
			// here.
			db.AddInParameter(dbCommand, "jobStatusIDs",System.Data.DbType.String, domainObject.JobStatusIDs);
			db.AddInParameter(dbCommand, "invoiceStatusIDs",System.Data.DbType.String, domainObject.InvoiceStatusIDs);
			db.AddInParameter(dbCommand, "multipleLocationIds",System.Data.DbType.String, domainObject.MultipleLocationIds);
			// The command is returned without being executed.
			return dbCommand;
		}
		
		/// <summary>
		/// Maps the name of a database parameter to the matching property name of the business entity associated
		/// with this repository. Used primarily to provide validation messages that use valid business entity property names.
		/// </summary>
		/// <param name="dbParameter">Name of the database parameter.</param>
		/// <returns>Name of the business entity property.</returns>
		/// <exception cref="ArgumentException">if the database parameter name is not mapped to a business entity property name</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The switch compares strings case-sensitively: "sealNo" returns "SealNo", while
			// "SealNo" or "SEALNO" matches no case and throws. Each case returns the identity
			// property of the same name with its first letter upper-cased.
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
			case "lab":
				return "Lab";
			case "jobName":
				return "JobName";
			case "productID":
				return "ProductID";
			case "jobStatusID":
				return "JobStatusID";
			case "jobTypeID":
				return "JobTypeID";
			case "workTypeID":
				return "WorkTypeID";
			case "gradeID":
				return "GradeID";
			case "clientID":
				return "ClientID";
			case "receivedDateFrom":
				return "ReceivedDateFrom";
			case "receivedDateTo":
				return "ReceivedDateTo";
			case "currentPage":
				return "CurrentPage";
			case "pageSize":
				return "PageSize";
			case "sortBy":
				return "SortBy";
			case "sampleID":
				return "SampleID";
			case "productCategory":
				return "ProductCategory";
			case "flagsOperator":
				return "FlagsOperator";
			case "multipleLocationIds":
				return "MultipleLocationIds";
			default:
                // Any name without a case ends here. The resource text becomes the exception
                // message and the unmatched name becomes its ParamName. When this is reached
                // inside JobFoodRepository's error handler, this ArgumentException surfaces
                // instead of the RepositoryValidationException that handler was building.
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
