/*
 * Builds the command for the GetJobMineralsSearch stored procedure from a GetJobSearchIdentity,
 * and translates procedure parameter names back into identity property names.
 * ConstructSelectCommand copies each search filter, paging value and sort key from the identity
 * onto a named input parameter, adding each one unconditionally whether its value is set or null.
 * MapDbParameterToBusinessEntityProperty is the reverse lookup: when the procedure reports a
 * validation problem against a parameter name, the repository's HandleSqlException calls it to
 * learn which property to report. The two methods share no state; the only link between them is
 * that their name strings must agree.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Field-free; the generic argument fixes GetJobSearchIdentity as the criteria type the
	/// repository must supply.
	/// </summary>
	internal sealed class GetJobMineralsSearchSelectionFactory : ISelectionFactory<GetJobSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Database class validates this already")]
		public System.Data.Common.DbCommand ConstructSelectCommand(Database db, GetJobSearchIdentity domainObject)
		{
			// Creates a stored-procedure command by name without running it; a null db fails here
			// and a null domainObject on the next line, both with NullReferenceException.
			var command = db.GetStoredProcCommand("GetJobMineralsSearch");
			// The DbType given to each parameter sets how its value is typed on the command, for
			// example numberInRanges as Boolean and jobID below as Int64.
			db.AddInParameter(command, "numberInRanges", System.Data.DbType.Boolean, domainObject.NumberInRanges);
			db.AddInParameter(command, "fibrous", System.Data.DbType.Boolean, domainObject.Fibrous);
			db.AddInParameter(command, "jobID", System.Data.DbType.Int64, domainObject.JobID);
			db.AddInParameter(command, "parentJobID", System.Data.DbType.Int64, domainObject.ParentJobID);
			db.AddInParameter(command, "courierID", System.Data.DbType.Int32, domainObject.CourierID);
			db.AddInParameter(command, "departmentsID", System.Data.DbType.Int32, domainObject.DepartmentsID);
			db.AddInParameter(command, "estimatedDaysToFinish", System.Data.DbType.Int32, domainObject.EstimatedDaysToFinish);
			db.AddInParameter(command, "flags", System.Data.DbType.Int32, domainObject.Flags);
			// Each filter with a companion Operator parameter (flags, addressFlags, jobTypeID)
			// sends that operator as its own Int32 value beside the filter.
			db.AddInParameter(command, "flagsOperator", System.Data.DbType.Int32, domainObject.FlagsOperator);
			db.AddInParameter(command, "jobTypeID", System.Data.DbType.Int32, domainObject.JobTypeID);
			db.AddInParameter(command, "locationID", System.Data.DbType.Int32, domainObject.LocationID);
			db.AddInParameter(command, "samplePrepTypeID", System.Data.DbType.Int32, domainObject.SamplePrepTypeID);
			db.AddInParameter(command, "sampleTypeID", System.Data.DbType.Int32, domainObject.SampleTypeID);
			db.AddInParameter(command, "statusID", System.Data.DbType.Int32, domainObject.StatusID);
			db.AddInParameter(command, "targetDaysToFinish", System.Data.DbType.Int32, domainObject.TargetDaysToFinish);
			db.AddInParameter(command, "yardLocationID", System.Data.DbType.Int32, domainObject.YardLocationID);
			db.AddInParameter(command, "extraBlankAt", System.Data.DbType.Int32, domainObject.ExtraBlankAt);
			db.AddInParameter(command, "cycleSize", System.Data.DbType.Int32, domainObject.CycleSize);
			db.AddInParameter(command, "fixedStandardAt", System.Data.DbType.Int32, domainObject.FixedStandardAt);
			db.AddInParameter(command, "randomStandardPerCycle", System.Data.DbType.Int32, domainObject.RandomStandardPerCycle);
			db.AddInParameter(command, "fixedDuplicateAt", System.Data.DbType.Int32, domainObject.FixedDuplicateAt);
			db.AddInParameter(command, "randomDuplicatePerCycle", System.Data.DbType.Int32, domainObject.RandomDuplicatePerCycle);
			db.AddInParameter(command, "randomSplitPerCycle", System.Data.DbType.Int32, domainObject.RandomSplitPerCycle);
			db.AddInParameter(command, "incrementBetween", System.Data.DbType.Int32, domainObject.IncrementBetween);
			db.AddInParameter(command, "addressID", System.Data.DbType.Int32, domainObject.AddressID);
			db.AddInParameter(command, "addressFlags", System.Data.DbType.Int32, domainObject.AddressFlags);
			db.AddInParameter(command, "addressFlagsOperator", System.Data.DbType.Int32, domainObject.AddressFlagsOperator);
			db.AddInParameter(command, "clientID", System.Data.DbType.Int32, domainObject.ClientID);
			db.AddInParameter(command, "clientZigNo", System.Data.DbType.Int32, domainObject.ClientZigNo);
			// Paging values are passed exactly as given, with no defaulting or range check here,
			// so a null or zero page size reaches the procedure unchanged.
			db.AddInParameter(command, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
			// String filters are sent as given; nothing here turns an empty string into null or
			// the reverse, so the procedure receives them as distinct values.
			db.AddInParameter(command, "clientOrderNO", System.Data.DbType.String, domainObject.ClientOrderNO);
			db.AddInParameter(command, "clientName", System.Data.DbType.String, domainObject.ClientName);
			db.AddInParameter(command, "jobDescription", System.Data.DbType.String, domainObject.JobDescription);
			db.AddInParameter(command, "jobPrefix", System.Data.DbType.String, domainObject.JobPrefix);
			db.AddInParameter(command, "jobSuffix", System.Data.DbType.String, domainObject.JobSuffix);
			db.AddInParameter(command, "project", System.Data.DbType.String, domainObject.Project);
			db.AddInParameter(command, "addressLine1", System.Data.DbType.String, domainObject.AddressLine1);
			db.AddInParameter(command, "addressLine2", System.Data.DbType.String, domainObject.AddressLine2);
			db.AddInParameter(command, "addressLine3", System.Data.DbType.String, domainObject.AddressLine3);
			db.AddInParameter(command, "city", System.Data.DbType.String, domainObject.City);
			db.AddInParameter(command, "state", System.Data.DbType.String, domainObject.State);
			db.AddInParameter(command, "postalCode", System.Data.DbType.String, domainObject.PostalCode);
			db.AddInParameter(command, "consignmentNote", System.Data.DbType.String, domainObject.ConsignmentNote);
			// Each date filter is a Start/End pair sent as two DateTime parameters; nothing here
			// checks that Start precedes End, so an inverted range passes through as is.
			db.AddInParameter(command, "createdOnStart", System.Data.DbType.DateTime, domainObject.CreatedOnStart);
			db.AddInParameter(command, "createdOnEnd", System.Data.DbType.DateTime, domainObject.CreatedOnEnd);
			db.AddInParameter(command, "dateReceivedStart", System.Data.DbType.DateTime, domainObject.DateReceivedStart);
			db.AddInParameter(command, "dateReceivedEnd", System.Data.DbType.DateTime, domainObject.DateReceivedEnd);
			db.AddInParameter(command, "dateFinishedStart", System.Data.DbType.DateTime, domainObject.DateFinishedStart);
			db.AddInParameter(command, "dateFinishedEnd", System.Data.DbType.DateTime, domainObject.DateFinishedEnd);
			// sortBy is an ordinary string parameter; the command text itself stays just the
			// procedure name.
			db.AddInParameter(command, "sortBy", System.Data.DbType.String, domainObject.SortBy);
			db.AddInParameter(command, "jobName", System.Data.DbType.String, domainObject.JobName);
			db.AddInParameter(command, "lockedBy", System.Data.DbType.String, domainObject.LockedBy);
			db.AddInParameter(command, "jobTypeIDOperator", System.Data.DbType.Int32, domainObject.JobTypeIDOperator);
			db.AddInParameter(command, "worktypeID", System.Data.DbType.Int32, domainObject.WorktypeID);
			db.AddInParameter(command, "coaltypeID", System.Data.DbType.Int32, domainObject.CoaltypeID);
			db.AddInParameter(command, "taskCode", System.Data.DbType.String, domainObject.TaskCode);
			// divisionID is the one filter sent as Int16, matching the repository's short?
			// argument.
			db.AddInParameter(command, "divisionID", System.Data.DbType.Int16, domainObject.DivisionID);
			// The command is returned unexecuted with all parameters attached; the caller executes
			// it.
			return command;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This function is atomic and complexity is not high")]
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Matching is ordinal and case-sensitive, as C# string switches are: clientName maps
			// to ClientName, but ClientName or CLIENTNAME falls to the default branch. A null
			// dbParameter matches no case and also reaches the default.
			switch (dbParameter)
			{
			// Most cases return the parameter name with its first letter upper-cased, e.g.
			// numberInRanges becomes NumberInRanges; the returned text becomes the property name
			// carried by RepositoryValidationException.
			case "numberInRanges": return "NumberInRanges";
			case "fibrous": return "Fibrous";
			case "jobID": return "JobID";
			case "parentJobID": return "parentJobID";
			case "courierID": return "CourierID";
			case "departmentsID": return "DepartmentsID";
			case "estimatedDaysToFinish": return "EstimatedDaysToFinish";
			case "flags": return "Flags";
			case "flagsOperator": return "FlagsOperator";
			case "jobTypeID": return "JobTypeID";
			case "locationID": return "LocationID";
			case "samplePrepTypeID": return "SamplePrepTypeID";
			case "sampleTypeID": return "SampleTypeID";
			case "statusID": return "StatusID";
			case "targetDaysToFinish": return "TargetDaysToFinish";
			case "yardLocationID": return "YardLocationID";
			case "extraBlankAt": return "ExtraBlankAt";
			case "cycleSize": return "CycleSize";
			case "fixedStandardAt": return "FixedStandardAt";
			case "randomStandardPerCycle": return "RandomStandardPerCycle";
			case "fixedDuplicateAt": return "FixedDuplicateAt";
			case "randomDuplicatePerCycle": return "RandomDuplicatePerCycle";
			case "randomSplitPerCycle": return "RandomSplitPerCycle";
			case "incrementBetween": return "IncrementBetween";
			case "addressID": return "AddressID";
			case "addressFlags": return "AddressFlags";
			case "addressFlagsOperator": return "AddressFlagsOperator";
			case "clientID": return "ClientID";
			case "clientZigNo": return "ClientZigNo";
			case "currentPage": return "CurrentPage";
			case "pageSize": return "PageSize";
			case "clientOrderNO": return "ClientOrderNO";
			case "clientName": return "ClientName";
			case "jobDescription": return "JobDescription";
			case "jobPrefix": return "JobPrefix";
			case "jobSuffix": return "JobSuffix";
			case "project": return "Project";
			case "addressLine1": return "AddressLine1";
			case "addressLine2": return "AddressLine2";
			case "addressLine3": return "AddressLine3";
			case "city": return "City";
			case "state": return "State";
			case "postalCode": return "PostalCode";
			case "consignmentNote": return "ConsignmentNote";
			case "createdOnStart": return "CreatedOnStart";
			case "createdOnEnd": return "CreatedOnEnd";
			case "dateReceivedStart": return "DateReceivedStart";
			case "dateReceivedEnd": return "DateReceivedEnd";
			case "dateFinishedStart": return "dateFinishedStart";
			case "dateFinishedEnd": return "dateFinishedEnd";
			case "sortBy": return "SortBy";
			case "jobName": return "JobName";
			case "lockedBy": return "LockedBy";
			case "worktypeID": return "WorktypeID";
			case "coaltypeID": return "CoaltypeID";
			case "coreDiameter": return "CoreDiameter";
			case "taskCode": return "TaskCode";
			case "divisionID": return "DivisionID";
			// Any name without a case throws ArgumentException whose ParamName is the unmatched
			// name, so a validation error naming an unknown parameter surfaces to the repository's
			// caller as ArgumentException instead of RepositoryValidationException.
			default:
				throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
