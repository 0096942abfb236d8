/*
 * Builds the GetJobCoalSearch stored-procedure command from a GetJobSearchIdentity and maps the
 * procedure's parameter names back to entity property names. ConstructSelectCommand adds one typed
 * input parameter per search field and returns the command without running it, leaving execution
 * and row mapping to the caller. MapDbParameterToBusinessEntityProperty is the reverse lookup used
 * when the database reports a validation error against a parameter: a known name returns a
 * property name, and any other name raises ArgumentException. The two members share no state, so
 * each call stands alone.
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
    /// The class is sealed and holds no fields, so one instance can be reused for any number of
    /// calls.
    /// </summary>
    internal sealed class GetJobCoalSearchSelectionFactory : ISelectionFactory<GetJobSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetJobSearchIdentity> Members

		/// <summary>
		/// Copies the identity's fields one at a time into input parameters; domainObject must not
		/// be null, because every line dereferences it. Every filter is added unconditionally, so
		/// the procedure receives the full parameter set on every call and applies any filtering
		/// itself.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetJobSearchIdentity domainObject)
		{
			// The string must match the stored procedure's name in the database exactly; this call
			// only sets the command text and type.
			DbCommand dbCommand = db.GetStoredProcCommand("GetJobCoalSearch");
			 // The booleans come first as DbType.Boolean; values are taken straight from the
			 // identity, with no defaulting or validation here.
			 db.AddInParameter(dbCommand, "numberInRanges", DbType.Boolean, domainObject.NumberInRanges);
			 db.AddInParameter(dbCommand, "fibrous", DbType.Boolean, domainObject.Fibrous);
			 // Job identifiers are sent as Int64 and most other identifiers as Int32; each DbType
			 // should agree with the type the procedure declares for that parameter.
			 db.AddInParameter(dbCommand, "jobID", DbType.Int64, domainObject.JobID);
			 db.AddInParameter(dbCommand, "parentJobID", DbType.Int64, domainObject.ParentJobID);
			 db.AddInParameter(dbCommand, "courierID", DbType.Int32, domainObject.CourierID);
			 db.AddInParameter(dbCommand, "departmentsID", DbType.Int32, domainObject.DepartmentsID);
			 db.AddInParameter(dbCommand, "estimatedDaysToFinish", DbType.Int32, domainObject.EstimatedDaysToFinish);
			 db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			 // flags has a separate operator parameter, as do addressFlags and jobTypeID further
			 // down; the procedure decides which comparison each operator value selects.
			 db.AddInParameter(dbCommand, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
			 db.AddInParameter(dbCommand, "jobTypeID", DbType.Int32, domainObject.JobTypeID);
			 db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
			 db.AddInParameter(dbCommand, "samplePrepTypeID", DbType.Int32, domainObject.SamplePrepTypeID);
			 db.AddInParameter(dbCommand, "sampleTypeID", DbType.Int32, domainObject.SampleTypeID);
			 db.AddInParameter(dbCommand, "statusID", DbType.Int32, domainObject.StatusID);
			 db.AddInParameter(dbCommand, "targetDaysToFinish", DbType.Int32, domainObject.TargetDaysToFinish);
			 db.AddInParameter(dbCommand, "yardLocationID", DbType.Int32, domainObject.YardLocationID);
			 db.AddInParameter(dbCommand, "extraBlankAt", DbType.Int32, domainObject.ExtraBlankAt);
			 db.AddInParameter(dbCommand, "cycleSize", DbType.Int32, domainObject.CycleSize);
			 db.AddInParameter(dbCommand, "fixedStandardAt", DbType.Int32, domainObject.FixedStandardAt);
			 db.AddInParameter(dbCommand, "randomStandardPerCycle", DbType.Int32, domainObject.RandomStandardPerCycle);
			 db.AddInParameter(dbCommand, "fixedDuplicateAt", DbType.Int32, domainObject.FixedDuplicateAt);
			 db.AddInParameter(dbCommand, "randomDuplicatePerCycle", DbType.Int32, domainObject.RandomDuplicatePerCycle);
			 db.AddInParameter(dbCommand, "randomSplitPerCycle", DbType.Int32, domainObject.RandomSplitPerCycle);
			 db.AddInParameter(dbCommand, "incrementBetween", DbType.Int32, domainObject.IncrementBetween);
			 db.AddInParameter(dbCommand, "addressID", DbType.Int32, domainObject.AddressID);
			 db.AddInParameter(dbCommand, "addressFlags", DbType.Int32, domainObject.AddressFlags);
			 db.AddInParameter(dbCommand, "addressFlagsOperator", DbType.Int32, domainObject.AddressFlagsOperator);
			 db.AddInParameter(dbCommand, "clientID", DbType.Int32, domainObject.ClientID);
			 db.AddInParameter(dbCommand, "clientZigNo", DbType.Int32, domainObject.ClientZigNo);
			 // currentPage and pageSize are passed through unchanged for the procedure to page
			 // with; nothing here checks their range, so zero or negative values reach the
			 // database as given.
			 db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			 db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			 // String filters are sent as DbType.String with no size set on the parameter.
			 db.AddInParameter(dbCommand, "clientOrderNO", DbType.String, domainObject.ClientOrderNO);
			 db.AddInParameter(dbCommand, "clientName", DbType.String, domainObject.ClientName);
			 db.AddInParameter(dbCommand, "jobDescription", DbType.String, domainObject.JobDescription);
			 db.AddInParameter(dbCommand, "jobPrefix", DbType.String, domainObject.JobPrefix);
			 db.AddInParameter(dbCommand, "jobSuffix", DbType.String, domainObject.JobSuffix);
			 db.AddInParameter(dbCommand, "project", DbType.String, domainObject.Project);
			 db.AddInParameter(dbCommand, "addressLine1", DbType.String, domainObject.AddressLine1);
			 db.AddInParameter(dbCommand, "addressLine2", DbType.String, domainObject.AddressLine2);
			 db.AddInParameter(dbCommand, "addressLine3", DbType.String, domainObject.AddressLine3);
			 db.AddInParameter(dbCommand, "city", DbType.String, domainObject.City);
			 db.AddInParameter(dbCommand, "state", DbType.String, domainObject.State);
			 db.AddInParameter(dbCommand, "postalCode", DbType.String, domainObject.PostalCode);
			 db.AddInParameter(dbCommand, "consignmentNote", DbType.String, domainObject.ConsignmentNote);
			 // The date filters come in Start/End pairs for created, received and finished dates;
			 // this method does not check that a start falls before its end.
			 db.AddInParameter(dbCommand, "createdOnStart", DbType.DateTime, domainObject.CreatedOnStart);
			 db.AddInParameter(dbCommand, "createdOnEnd", DbType.DateTime, domainObject.CreatedOnEnd);
			 db.AddInParameter(dbCommand, "dateReceivedStart", DbType.DateTime, domainObject.DateReceivedStart);
			 db.AddInParameter(dbCommand, "dateReceivedEnd", DbType.DateTime, domainObject.DateReceivedEnd);
			 db.AddInParameter(dbCommand, "dateFinishedStart", DbType.DateTime, domainObject.DateFinishedStart);
			 db.AddInParameter(dbCommand, "dateFinishedEnd", DbType.DateTime, domainObject.DateFinishedEnd);
			 // sortBy travels as a parameter value and is not concatenated into the command text.
			 db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
			 db.AddInParameter(dbCommand, "jobName", DbType.String, domainObject.JobName);
			 db.AddInParameter(dbCommand, "lockedBy", DbType.String, domainObject.LockedBy);
			 db.AddInParameter(dbCommand, "jobTypeIDOperator", DbType.Int32, domainObject.JobTypeIDOperator);
			 db.AddInParameter(dbCommand, "worktypeID", DbType.Int32, domainObject.WorktypeID);
			 db.AddInParameter(dbCommand, "coaltypeID", DbType.Int32, domainObject.CoaltypeID);
			 db.AddInParameter(dbCommand, "taskCode", DbType.String, domainObject.TaskCode);
			 // divisionID is the only Int16 parameter; its identity value must fit a short.
			 db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
			 // The command is returned without being executed; the caller runs it and maps the
			 // rows.
			 return dbCommand;
		}
		
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Reverse lookup from a procedure parameter name, as reported in a validation error
        /// message, to an entity property name. The string switch is exact and case-sensitive, so
        /// "clientZigNo" returns "ClientZigNo" while "ClientZigNo" falls to the default.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                 // Each case pairs a parameter with a property name; when a parameter is added
                 // above, add its case here too, or a validation error naming it becomes
                 // ArgumentException.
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
                 case "coreDiameter":
                    return "CoreDiameter";
                 case "taskCode":
                    return "TaskCode";
                 case "divisionID":
                    return "DivisionID";
					// Unlisted names, including null, throw ArgumentException whose message comes
					// from GenericResources.InvalidParameterName and whose ParamName is the name
					// that was looked up.
					default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

        #endregion
    }
}
