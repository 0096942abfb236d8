/*
 * Builds the "GetJobSearch" stored-procedure command from a GetJobSearchIdentity by binding each
 * of its search properties as a named input parameter, and maps those parameter names back to
 * business-entity property names. ConstructSelectCommand and
 * MapDbParameterToBusinessEntityProperty share no state, so the class is stateless and the two can
 * be called in any order. The mapping is a plain case-sensitive lookup that throws
 * ArgumentException for any name it does not list.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Selection factory for Job
	/// </summary>
	internal sealed class GetJobSearchSelectionFactory : ISelectionFactory<GetJobSearchIdentity>, IDbToBusinessEntityNameMapper
	{	
		/// <summary>
		/// INTERNAL USE ONLY
		/// </summary>
		public GetJobSearchSelectionFactory()
		{
		}

		/// <summary>
		/// Builds the select command.
		/// </summary>
		/// <param name="db">The db.</param>
		/// <param name="domainObject">The domain object.</param>
		/// <returns></returns>
		public DbCommand ConstructSelectCommand(Database db, GetJobSearchIdentity domainObject)
		{
			// Create a standard stored procedure command
			DbCommand dbCommand = db.GetStoredProcCommand("GetJobSearch");

			// Each property is bound in turn as an input parameter whose name must match the
			// stored procedure's own parameter name. Values are passed through without conversion
			// or checks, so any rule about which filters count as unset lives in the identity
			// object or the procedure.
			db.AddInParameter(dbCommand, "numberInRanges", DbType.Boolean , domainObject.NumberInRanges);
			db.AddInParameter(dbCommand, "fibrous", DbType.Boolean , domainObject.Fibrous);
			// Job IDs are bound as Int64, matching the long key JobDeleteFactory takes for
			// deletes, while most other IDs here are Int32.
			db.AddInParameter(dbCommand, "jobID", DbType.Int64 , domainObject.JobID);
			db.AddInParameter(dbCommand, "parentJobID", DbType.Int64 , domainObject.ParentJobID);
			db.AddInParameter(dbCommand, "courierID", DbType.Int32 , domainObject.CourierID);
			db.AddInParameter(dbCommand, "departmentsID", DbType.Int32 , domainObject.DepartmentsID);
			db.AddInParameter(dbCommand, "estimatedDaysToFinish", DbType.Int32 , domainObject.EstimatedDaysToFinish);	
			db.AddInParameter(dbCommand, "flags", DbType.Int32 , domainObject.Flags);
			// flagsOperator is sent as its own integer next to flags; this code gives it no
			// meaning and only passes it on, as with addressFlagsOperator below.
			db.AddInParameter(dbCommand, "flagsOperator", DbType.Int32 , domainObject.FlagsOperator);
			db.AddInParameter(dbCommand, "jobTypeID", DbType.Int32 , domainObject.JobTypeID);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32 , domainObject.LocationID);
			db.AddInParameter(dbCommand, "samplePrepTypeID", DbType.Int32 , domainObject.SamplePrepTypeID);
			db.AddInParameter(dbCommand, "sampleTypeID", DbType.Int32 , domainObject.SampleTypeID);
			db.AddInParameter(dbCommand, "statusID", DbType.Int32 , domainObject.StatusID);
			// multipleStatusIDs goes as a single string beside the integer statusID, so several
			// statuses travel as one text value whose format only the procedure interprets.
			db.AddInParameter(dbCommand, "multipleStatusIDs", DbType.String , domainObject.MultipleStatusIDs);
			db.AddInParameter(dbCommand, "targetDaysToFinish", DbType.Int32 , domainObject.TargetDaysToFinish);
			db.AddInParameter(dbCommand, "yardLocationID", DbType.Int32 , domainObject.YardLocationID);
			db.AddInParameter(dbCommand, "extraBlankAt", DbType.Int32 , domainObject.ExtraBlankAt);
			// The cycle settings are plain integers with no range check here, so a cycleSize of 0
			// or a negative count reaches the procedure as is.
			db.AddInParameter(dbCommand, "cycleSize", DbType.Int32 , domainObject.CycleSize);
			db.AddInParameter(dbCommand, "fixedStandardAt", DbType.Int32 , domainObject.FixedStandardAt);
			db.AddInParameter(dbCommand, "randomStandardPerCycle", DbType.Int32 , domainObject.RandomStandardPerCycle);
			db.AddInParameter(dbCommand, "fixedDuplicateAt", DbType.Int32 , domainObject.FixedDuplicateAt);
			db.AddInParameter(dbCommand, "randomDuplicatePerCycle", DbType.Int32 , domainObject.RandomDuplicatePerCycle);
			db.AddInParameter(dbCommand, "randomSplitPerCycle", DbType.Int32 , domainObject.RandomSplitPerCycle);
			db.AddInParameter(dbCommand, "incrementBetween", DbType.Int32 , domainObject.IncrementBetween);
			db.AddInParameter(dbCommand, "addressID", DbType.Int32 , domainObject.AddressID);
			
			// addressFlags and addressFlagsOperator form a pair in the same way as flags and
			// flagsOperator above.
			db.AddInParameter(dbCommand, "addressFlags", DbType.Int32 , domainObject.AddressFlags);
			db.AddInParameter(dbCommand, "addressFlagsOperator", DbType.Int32 , domainObject.AddressFlagsOperator);
			db.AddInParameter(dbCommand, "clientID", DbType.Int32 , domainObject.ClientID);
			db.AddInParameter(dbCommand, "clientZigNo", DbType.Int32 , domainObject.ClientZigNo);
			// Paging values are passed without validation; whether currentPage counts from 0 or 1,
			// and what a pageSize of 0 does, is decided by the procedure.
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32 , domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32 , domainObject.PageSize);
			// Text filters are bound as DbType.String without any length limit set here, so the
			// width the procedure declares governs them.
			db.AddInParameter(dbCommand, "clientOrderNO", DbType.String , domainObject.ClientOrderNO);
			db.AddInParameter(dbCommand, "clientName", DbType.String , domainObject.ClientName);
			db.AddInParameter(dbCommand, "jobDescription", DbType.String , domainObject.JobDescription);
			db.AddInParameter(dbCommand, "jobPrefix", DbType.String , domainObject.JobPrefix);
			db.AddInParameter(dbCommand, "jobSuffix", DbType.String , domainObject.JobSuffix);
			db.AddInParameter(dbCommand, "project", DbType.String , domainObject.Project);
			db.AddInParameter(dbCommand, "addressLine1", DbType.String , domainObject.AddressLine1);
			db.AddInParameter(dbCommand, "addressLine2", DbType.String , domainObject.AddressLine2);
			db.AddInParameter(dbCommand, "addressLine3", DbType.String , domainObject.AddressLine3);
			db.AddInParameter(dbCommand, "city", DbType.String , domainObject.City);
			db.AddInParameter(dbCommand, "state", DbType.String , domainObject.State);
			db.AddInParameter(dbCommand, "postalCode", DbType.String , domainObject.PostalCode);
			db.AddInParameter(dbCommand, "consignmentNote", DbType.String , domainObject.ConsignmentNote);

			//Date
			db.AddInParameter(dbCommand, "createdOnStart", DbType.DateTime , domainObject.CreatedOnStart);
			// Each date range is sent as a separate Start and End parameter, and nothing here
			// checks that Start falls before End.
			db.AddInParameter(dbCommand, "createdOnEnd", DbType.DateTime , domainObject.CreatedOnEnd);
			db.AddInParameter(dbCommand, "dateReceivedStart", DbType.DateTime , domainObject.DateReceivedStart);
			db.AddInParameter(dbCommand, "dateReceivedEnd", DbType.DateTime , domainObject.DateReceivedEnd);
			db.AddInParameter(dbCommand, "dateFinishedStart", DbType.DateTime , domainObject.DateFinishedStart);
			db.AddInParameter(dbCommand, "dateFinishedEnd", DbType.DateTime , domainObject.DateFinishedEnd);

			// sortBy is sent as free text, so the procedure decides which values are accepted.
			db.AddInParameter(dbCommand, "sortBy", DbType.String , domainObject.SortBy);
			db.AddInParameter(dbCommand, "jobName", DbType.String , domainObject.JobName);
			db.AddInParameter(dbCommand, "lockedBy", DbType.String , domainObject.LockedBy);
            // jobTypeIDOperator is sent as its own integer alongside jobTypeID, bound after the
            // date ranges rather than next to it.
            db.AddInParameter(dbCommand, "jobTypeIDOperator", DbType.Int32, domainObject.JobTypeIDOperator);

			db.AddInParameter(dbCommand, "worktypeID", DbType.Int32, domainObject.WorktypeID);
			db.AddInParameter(dbCommand, "coaltypeID", DbType.Int32, domainObject.CoaltypeID);
            db.AddInParameter(dbCommand, "taskCode", DbType.String, domainObject.TaskCode);
            // divisionID is bound as Int16 rather than Int32 like the other IDs, so the value must
            // fit in the range -32768 to 32767.
            db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
			
			// The command is returned without being executed; the caller runs it and owns its
			// disposal.
			return dbCommand;
		}
		
		/// <summary>
		/// Maps the db parameter to business entity property.
		/// </summary>
		/// <param name="dbParameter">The db parameter.</param>
		/// <returns></returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The switch compares strings exactly and case-sensitively, so "jobID" returns "JobID"
			// but "JobID" matches no case and throws. A null argument also matches no case and
			// falls through to the throw.
			switch (dbParameter)
			{
				case "numberInRanges":
					return "NumberInRanges";
				case "fibrous":
					return "Fibrous";
				case "jobID":
					return "JobID";
				case "parentJobID":
					return "parentJobID";
				case "courierID":
					return "CourierID";
				case "departmentsID":
					return "DepartmentsID";
				case "estimatedDaysToFinish":
					return "EstimatedDaysToFinish";
				case "flags":
					return "Flags";
				case "flagsOperator":
					return "FlagsOperator";
				case "jobTypeID":
					return "JobTypeID";
				case "locationID":
					return "LocationID";
				case "samplePrepTypeID":
					return "SamplePrepTypeID";
				case "sampleTypeID":
					return "SampleTypeID";
				case "statusID":
					return "StatusID";
				case "multipleStatusIDs":
					return "MultipleStatusIDs";
				case "targetDaysToFinish":
					return "TargetDaysToFinish";
				case "yardLocationID":
					return "YardLocationID";
				case "extraBlankAt":
					return "ExtraBlankAt";
				case "cycleSize":
					return "CycleSize";
				case "fixedStandardAt":
					return "FixedStandardAt";
				case "randomStandardPerCycle":
					return "RandomStandardPerCycle";
				case "fixedDuplicateAt":
					return "FixedDuplicateAt";
				case "randomDuplicatePerCycle":
					return "RandomDuplicatePerCycle";
				case "randomSplitPerCycle":
					return "RandomSplitPerCycle";
				case "incrementBetween":
					return "IncrementBetween";
				case "addressID":
					return "AddressID";
				case "addressFlags":
					return "AddressFlags";
				case "addressFlagsOperator":
					return "AddressFlagsOperator";
				case "clientID":
					return "ClientID";
				case "clientZigNo":
					return "ClientZigNo";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "clientOrderNO":
					return "ClientOrderNO";
				case "clientName":
					return "ClientName";
				case "jobDescription":
					return "JobDescription";
				case "jobPrefix":
					return "JobPrefix";
				case "jobSuffix":
					return "JobSuffix";
				case "project":
					return "Project";
				case "addressLine1":
					return "AddressLine1";
				case "addressLine2":
					return "AddressLine2";
				case "addressLine3":
					return "AddressLine3";
				case "city":
					return "City";
				case "state":
					return "State";
				case "postalCode":
					return "PostalCode";
				case "consignmentNote":
					return "ConsignmentNote";
				case "createdOnStart":
					return "CreatedOnStart";
				case "createdOnEnd":
					return "CreatedOnEnd";
				case "dateReceivedStart":
					return "DateReceivedStart";
				case "dateReceivedEnd":
					return "DateReceivedEnd";				
				case "dateFinishedStart":
					return "dateFinishedStart";
				case "dateFinishedEnd":
					return "dateFinishedEnd";				
				case "sortBy":
					return "SortBy";
				case "jobName":
					return "JobName";
				case "lockedBy":
					return "LockedBy";
				case "worktypeID":
					return "WorktypeID";
				case "coaltypeID":
					return "CoaltypeID";
                // coreDiameter has a mapping even though ConstructSelectCommand binds no parameter
                // of that name.
                case "coreDiameter":
                    return "CoreDiameter";
                case "taskCode":
                    return "TaskCode";
                case "divisionID":
                    return "DivisionID";

            }
			// The message comes from GenericResources.InvalidParameterName and the unmatched name
			// is set as the exception's ParamName. string.Format gets no arguments here, so the
			// resource text is used as it stands.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, 
				GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
