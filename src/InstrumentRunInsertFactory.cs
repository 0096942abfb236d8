/*
 * Builds the command for the InsertInstrumentRun stored procedure from an InstrumentRun, reads
 * back the new key, and maps parameter names to property names for error reporting.
 * ConstructInsertCommand adds one input parameter per persisted property plus an output parameter
 * for the key. Once that command has been executed, SetNewID copies the output value into the
 * entity's InstrumentRunID. InstrumentRunRepository.Add hands this factory to the base Add. On a
 * SqlException it passes the factory to HandleSqlException, which calls
 * MapDbParameterToBusinessEntityProperty with the parameter name taken from a validation error
 * message.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory used for DB specific insert queries
    /// </summary>
    internal sealed class InstrumentRunInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<InstrumentRun>
    {
		/// <summary>
        /// Default constructor
        /// </summary>
        public InstrumentRunInsertFactory() {}

        /// <summary>
        /// Constructs an insert command
        /// </summary> 
        /// <param name="db">Database object constructing the command</param>
        /// <param name="instrumentRun">BusinessEntities.InstrumentRun object used for retrieved the parameter values</param>
        /// <returns>Retrieved insert command</returns>
 		public DbCommand ConstructInsertCommand(Database db, InstrumentRun instrumentRun)
		{
			// The factory has no fields, so each call builds an independent command and one
			// instance can be reused.
			DbCommand command = db.GetStoredProcCommand("InsertInstrumentRun");

			// When a field is null, the overload without a value is used, so the parameter is
			// still declared with its type but carries no value taken from the entity. Every
			// optional field below follows this pattern.
			if (instrumentRun.CreatedBy == null)
				db.AddInParameter(command, "createdBy", DbType.String); 
			else
				db.AddInParameter(command, "createdBy", DbType.String, instrumentRun.CreatedBy); 

			if (instrumentRun.CreatedOn == null)
				db.AddInParameter(command, "createdOn", DbType.DateTime); 
			else
				db.AddInParameter(command, "createdOn", DbType.DateTime, instrumentRun.CreatedOn); 

			// CurrentProcessStepID, InstrumentID, LocationID and StatusID are added without a null
			// check, so their values are passed as they stand.
			db.AddInParameter(command, "currentProcessStepID", DbType.Int32, instrumentRun.CurrentProcessStepID);

			if (instrumentRun.Flags == null)
				db.AddInParameter(command, "flags", DbType.Int32); 
			else
				db.AddInParameter(command, "flags", DbType.Int32, instrumentRun.Flags); 

			db.AddInParameter(command, "instrumentID", DbType.Int32, instrumentRun.InstrumentID);

			// instrumentRunID is declared as an output parameter so the procedure can return the
			// generated key. SetNewID reads it after execution.
			db.AddOutParameter(command, "instrumentRunID", DbType.Int32, instrumentRun.InstrumentRunID);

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

            // This parameter name starts with a capital letter, unlike the others, and the mapping
            // below matches it in exactly that form.
            if (instrumentRun.InstrumentWorkFlowManagerID == null)
                db.AddInParameter(command, "InstrumentWorkFlowManagerID", DbType.Int32);
            else
                db.AddInParameter(command, "InstrumentWorkFlowManagerID", DbType.String, instrumentRun.InstrumentWorkFlowManagerID);

            if (instrumentRun.InstrumentFile == null)
                db.AddInParameter(command, "instrumentFile", DbType.String);
            else
                db.AddInParameter(command, "instrumentFile", DbType.String, instrumentRun.InstrumentFile);

            if (instrumentRun.SettingFile == null)
                db.AddInParameter(command, "settingFile", DbType.String);
            else
                db.AddInParameter(command, "settingFile", DbType.String, instrumentRun.SettingFile);

            if (instrumentRun.AuditFile == null)
                db.AddInParameter(command, "auditFile", DbType.String);
            else
                db.AddInParameter(command, "auditFile", DbType.String, instrumentRun.AuditFile);

			// The command is returned unexecuted. The caller must run it before SetNewID can read
			// the key.
			return command;
        }
        
        /// <summary>
        /// Sets the businessEntity object with the sequence number
        /// </summary>
        /// <param name="instrumentRun">BusinessEntity object that is to be updated with the new ID</param>
        /// <param name="command">DBCommand object that is to be updated with the new ID</param>
		/// <param name="db">Database object constructing the command</param>
        public void SetNewID(Database db, DbCommand command, InstrumentRun instrumentRun)
        {
            // GetParameterValue reads the output parameter's value after execution. The unboxing
            // cast needs a boxed int there, so a DBNull or any other type makes it throw
            // InvalidCastException before the entity is touched.
            int instrumentRunID = (int)db.GetParameterValue(command, "instrumentRunID");
            instrumentRun.InstrumentRunID = instrumentRunID;
        }

        /// <summary>
        /// Maps DBParameters so that the can be presented to the user
        /// </summary>
        /// <param name="dbParameter">Name of the DBParameter that caused the exception</param>
        /// <returns>Mapped property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive: "xMLFile" maps to "XMLFile", but "XmlFile"
            // falls to the default and throws.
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
                // InstrumentWorkFlowManagerID keeps the same capitalised form on both sides of the
                // mapping.
                case "InstrumentWorkFlowManagerID":
                    return "InstrumentWorkFlowManagerID";
                case "instrumentFile":
                    return "InstrumentFile";
                case "settingFile":
                    return "SettingFile";
                case "auditFile":
                    return "AuditFile";
				// The output parameter instrumentRunID has no case here, so an error naming it
				// throws ArgumentException. Its message comes from the InvalidParameterName
				// resource, and the unmatched name is its parameter name.
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}
    }
}
