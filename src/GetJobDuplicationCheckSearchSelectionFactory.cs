/*
 * Builds the command for the job duplication search from a GetJobDuplicationCheckSearchIdentity,
 * and maps database parameter names to entity property names. ConstructSelectCommand copies each
 * of the identity's eight properties into an input parameter of the GetJobDuplicationSearch stored
 * procedure and returns the command without executing it. The name mapper is a fixed,
 * case-sensitive switch that throws for any name it does not list.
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
    /// Sealed and has no fields, so both methods depend only on their arguments.
    /// </summary>
    internal sealed class GetJobDuplicationCheckSearchSelectionFactory : ISelectionFactory<GetJobDuplicationCheckSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetJobDuplicationCheckSearchIdentity domainObject)
        {
            // The procedure name must match a stored procedure in the database, and the parameter
            // names added below must match that procedure's parameter names.
            DbCommand selectCommand = db.GetStoredProcCommand("GetJobDuplicationSearch");

            // Nullable values are passed as they are, so an unset criterion reaches the command as
            // null rather than as 0 or an empty string.
            db.AddInParameter(selectCommand, "assetID", DbType.Int32, domainObject.AssetID);
            db.AddInParameter(selectCommand, "terminalID", DbType.Int32, domainObject.TerminalID);
            db.AddInParameter(selectCommand, "productGradeID", DbType.Int32, domainObject.ProductGradeID);
            // Text criteria go in as DbType.String with no trimming or length check here, so what
            // the identity holds is what the procedure receives.
            db.AddInParameter(selectCommand, "fuelTankID", DbType.String, domainObject.FuelTankID);
            db.AddInParameter(selectCommand, "sealNumber", DbType.String, domainObject.SealNumber);
            // Both dates use DbType.DateTime, so any time-of-day part in BunkerDate or
            // SamplingDate is passed along, not cut to the date.
            db.AddInParameter(selectCommand, "bunkerDate", DbType.DateTime, domainObject.BunkerDate);
            db.AddInParameter(selectCommand, "samplingDate", DbType.DateTime, domainObject.SamplingDate);
            db.AddInParameter(selectCommand, "terminalOther", DbType.String, domainObject.TerminalOther);
            return selectCommand;
        }

        /// <summary>
        /// The switch compares strings exactly, so "jobID" maps to "JobID" while "JobID" or "JOBID"
        /// falls through to the default and throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "numberInRanges":
                    return "NumberInRanges";
                case "fibrous":
                    return "Fibrous";
                case "jobID":
                    return "JobID";
                // Some entries, such as parentJobID, dateFinishedStart and dateFinishedEnd, return
                // the name unchanged with a lower-case first letter, so callers must compare
                // against that exact spelling.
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
                default:
                    // The formatted resource text becomes the exception message, and dbParameter
                    // is passed as the paramName argument, so the unmatched name is reported
                    // there.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
