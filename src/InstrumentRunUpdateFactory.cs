/*
 * Builds the command for the UpdateInstrumentRun stored procedure from an InstrumentRun, and maps
 * the procedure's parameter names to entity property names for error reporting. It adds the same
 * parameters as InstrumentRunInsertFactory, with the same null handling, except that
 * instrumentRunID is an input carrying the existing key instead of an output.
 * InstrumentRunRepository.Save passes it to the base Save. On a SqlException it passes the factory
 * to HandleSqlException, which looks up the parameter named in a validation error through
 * MapDbParameterToBusinessEntityProperty.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory used for DB specific update queries
    /// </summary>
    internal class InstrumentRunUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<InstrumentRun>
    {
		/// <summary>
        /// Default constructor
        /// </summary>
        public InstrumentRunUpdateFactory() {}

        /// <summary>
        /// Constructs a update command
        /// </summary>
        /// <param name="db">Database object constructing the command</param> 
        /// <param name="instrumentRun">BusinessEntities.InstrumentRun object used for retrieved the parameter values</param>
        /// <returns>Retrieved update command</returns>
 		public DbCommand ConstructUpdateCommand(Database db, InstrumentRun instrumentRun)
		{
			// The factory has no fields, so each call builds an independent command and one
			// instance can be reused.
			DbCommand command = db.GetStoredProcCommand("UpdateInstrumentRun");
			// A null property is added through the overload with no value, which keeps the
			// parameter declared with its type; a property that is set supplies its value. All
			// optional fields below use this pair of branches.
			if (instrumentRun.CreatedBy == null)
				db.AddInParameter(command, "createdBy", DbType.String); 
			else
				db.AddInParameter(command, "createdBy", DbType.String, instrumentRun.CreatedBy); 

			if (instrumentRun.CreatedOn == null)
				db.AddInParameter(command, "createdOn", DbType.DateTime); 
			else
				db.AddInParameter(command, "createdOn", DbType.DateTime, instrumentRun.CreatedOn); 

			// CurrentProcessStepID, InstrumentID, LocationID and StatusID have no null check and
			// are passed as they stand.
			db.AddInParameter(command, "currentProcessStepID", DbType.Int32, instrumentRun.CurrentProcessStepID);

			if (instrumentRun.Flags == null)
				db.AddInParameter(command, "flags", DbType.Int32); 
			else
				db.AddInParameter(command, "flags", DbType.Int32, instrumentRun.Flags); 

			db.AddInParameter(command, "instrumentID", DbType.Int32, instrumentRun.InstrumentID);

			// The key is sent as an input and taken from the entity unchecked. Which row the
			// procedure updates therefore depends on the entity already holding an
			// InstrumentRunID, such as one loaded by GetInstrumentRunByInstrumentRunID or set by
			// SetNewID after an insert.
			db.AddInParameter(command, "instrumentRunID", DbType.Int32, instrumentRun.InstrumentRunID);

			if (instrumentRun.JobNumbers == null)
				db.AddInParameter(command, "jobNumbers", DbType.String); 
			else
				db.AddInParameter(command, "jobNumbers", DbType.String, instrumentRun.JobNumbers); 

			if (instrumentRun.LastUpdatedBy == null)
				db.AddInParameter(command, "lastUpdatedBy", DbType.String); 
			else
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, instrumentRun.LastUpdatedBy); 

			if (instrumentRun.LastUpdatedOn == null)
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime); 
			else
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, instrumentRun.LastUpdatedOn); 

			db.AddInParameter(command, "locationID", DbType.Int32, instrumentRun.LocationID);

			if (instrumentRun.Locked == null)
				db.AddInParameter(command, "locked", DbType.Boolean); 
			else
				db.AddInParameter(command, "locked", DbType.Boolean, instrumentRun.Locked); 

			if (instrumentRun.LockedBy == null)
				db.AddInParameter(command, "lockedBy", DbType.String); 
			else
				db.AddInParameter(command, "lockedBy", DbType.String, instrumentRun.LockedBy); 

			if (instrumentRun.LockedOn == null)
				db.AddInParameter(command, "lockedOn", DbType.DateTime); 
			else
				db.AddInParameter(command, "lockedOn", DbType.DateTime, instrumentRun.LockedOn); 

			if (instrumentRun.RunNumber == null)
				db.AddInParameter(command, "runNumber", DbType.String); 
			else
				db.AddInParameter(command, "runNumber", DbType.String, instrumentRun.RunNumber); 

			db.AddInParameter(command, "statusID", DbType.Int32, instrumentRun.StatusID);

			if (instrumentRun.XMLFile == null)
				db.AddInParameter(command, "xMLFile", DbType.String); 
			else
				db.AddInParameter(command, "xMLFile", DbType.String, instrumentRun.XMLFile);

            // This parameter is typed Int32 in both branches, and its name starts with a capital
            // letter, which the mapping below matches exactly.
            if (instrumentRun.InstrumentWorkFlowManagerID == null)
                db.AddInParameter(command, "InstrumentWorkFlowManagerID", DbType.Int32);
            else
                db.AddInParameter(command, "InstrumentWorkFlowManagerID", DbType.Int32, instrumentRun.InstrumentWorkFlowManagerID);

            if (instrumentRun.InstrumentFile == null)
                db.AddInParameter(command, "instrumentFile", DbType.String);
            else
                db.AddInParameter(command, "instrumentFile", DbType.String, instrumentRun.InstrumentFile);

            if (instrumentRun.SettingFile == null)
                db.AddInParameter(command, "settingFile", DbType.String);
            else
                db.AddInParameter(command, "settingFile", DbType.String, instrumentRun.SettingFile);

            // AuditFile is the last parameter added. Any parameter added after it also needs a
            // case in the mapping below, or errors naming it end in ArgumentException.
            if (instrumentRun.AuditFile == null)
                db.AddInParameter(command, "auditFile", DbType.String);
            else
                db.AddInParameter(command, "auditFile", DbType.String, instrumentRun.AuditFile);

			// The command is returned without being executed; the caller runs it.
			return command;
        }
        
        /// <summary>
        /// Maps DBParameters so that the can be presented to the user
        /// </summary>
        /// <param name="dbParameter">Name of the DBParameter that caused the exception</param>
        /// <returns>Mapped property name</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch is exact and case-sensitive: "instrumentRunID" maps to "InstrumentRunID",
            // while "InstrumentRunId" reaches the default and throws.
            switch (dbParameter)
            {
				case "createdBy":
                    return "CreatedBy";
				case "createdOn":
                    return "CreatedOn";
				case "currentProcessStepID":
                    return "CurrentProcessStepID";
				case "flags":
                    return "Flags";
				case "instrumentID":
                    return "InstrumentID";
				// Unlike the insert mapping, the key has a case here, because the update sends it
				// as an input parameter.
				case "instrumentRunID":
                    return "InstrumentRunID";
				case "jobNumbers":
                    return "JobNumbers";
				case "lastUpdatedBy":
                    return "LastUpdatedBy";
				case "lastUpdatedOn":
                    return "LastUpdatedOn";
				case "locationID":
                    return "LocationID";
				case "locked":
                    return "Locked";
				case "lockedBy":
                    return "LockedBy";
				case "lockedOn":
                    return "LockedOn";
				case "runNumber":
                    return "RunNumber";
				case "statusID":
                    return "StatusID";
				case "xMLFile":
                    return "XMLFile";
                case "InstrumentWorkFlowManagerID":
                    return "InstrumentWorkFlowManagerID";
                case "instrumentFile":
                    return "InstrumentFile";
                case "settingFile":
                    return "SettingFile";
                case "auditFile":
                    return "AuditFile";
				// Any name not listed throws ArgumentException, with the InvalidParameterName
				// resource as its message and the unmatched name as its parameter name. Because
				// the lookup runs inside HandleSqlException's throw, this ArgumentException
				// propagates in place of the repository exception that would have been thrown.
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}
    }
}
