/*
 * Builds the stored-procedure command that writes an existing ProcessStep's values back to the
 * database, and translates the procedure's parameter names into entity property names. The
 * repository's Save passes this factory to the base class's Save. When SQL Server raises a user
 * error in the validation state, the repository's HandleSqlException splits the message at ':' and
 * passes the first part to MapDbParameterToBusinessEntityProperty to name the property at fault.
 * Both methods therefore share one set of parameter names, which must stay in step with each other
 * and with the procedure.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents a factory that can construct an instance of Command class that can be used
    /// to update a given ProcessStep.
    /// </summary>
    internal class ProcessStepUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ProcessStep>
    {
        /// <summary>
        /// Constructs a command that can be used to update a given ProcessStep.
        /// </summary>
        /// <param name="db">The database associated with the command.</param>
        /// <param name="processStep">The ProcessStep that the Command should update.</param>
        /// <returns>
        /// A command that can update the specified ProcessStep.
        /// </returns>
        public DbCommand ConstructUpdateCommand(Database db, ProcessStep processStep)
        {
            // Only the procedure name is set here; opening the connection and executing the
            // returned command are left to whoever receives it.
            DbCommand cmd = db.GetStoredProcCommand("UpdateProcessStep");

            // Each optional value follows the same pattern: a nullable without a value, or a null
            // string, adds the parameter with only its name and type, and otherwise the value is
            // supplied. Since both branches add the parameter, the procedure receives the full
            // list no matter which properties are empty.
            if (!processStep.Active.HasValue)
            {
                db.AddInParameter(cmd, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "active", DbType.Boolean, processStep.Active);
            }

            // An empty string is not null, so it takes the else branch and is sent as an empty
            // value.
            if (null == processStep.AssemblyNameSpace)
            {
                db.AddInParameter(cmd, "assemblyNameSpace", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "assemblyNameSpace", DbType.String, processStep.AssemblyNameSpace);
            }

            if (null == processStep.AssemblyURL)
            {
                db.AddInParameter(cmd, "assemblyURL", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "assemblyURL", DbType.String, processStep.AssemblyURL);
            }

            if (null == processStep.CreatedBy)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, processStep.CreatedBy);
            }

            if (!processStep.CreatedOn.HasValue)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, processStep.CreatedOn);
            }

            if (!processStep.Flags.HasValue)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, processStep.Flags);
            }

            if (null == processStep.LastUpdatedBy)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, processStep.LastUpdatedBy);
            }

            if (!processStep.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, processStep.LastUpdatedOn);
            }

            // LocationID, ProcessStepID and ProcessStepTypeID are added without a null check, so
            // whatever value they hold is passed as it is.
            db.AddInParameter(cmd, "locationID", DbType.Int32, processStep.LocationID);

            if (null == processStep.Mode)
            {
                db.AddInParameter(cmd, "mode", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "mode", DbType.String, processStep.Mode);
            }

            if (!processStep.PreProcessStepID.HasValue)
            {
                db.AddInParameter(cmd, "preProcessStepID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "preProcessStepID", DbType.Int32, processStep.PreProcessStepID);
            }

            if (null == processStep.ProcessDescription)
            {
                db.AddInParameter(cmd, "processDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "processDescription", DbType.String, processStep.ProcessDescription);
            }

            if (null == processStep.ProcessName)
            {
                db.AddInParameter(cmd, "processName", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "processName", DbType.String, processStep.ProcessName);
            }

            // ProcessStepID is sent as an input here, whereas the insert command declares it as an
            // output that SetNewID reads after the insert; this factory has no such read-back
            // step.
            db.AddInParameter(cmd, "processStepID", DbType.Int32, processStep.ProcessStepID);
            db.AddInParameter(cmd, "processStepTypeID", DbType.Int32, processStep.ProcessStepTypeID);

            if (null == processStep.ViewModelType)
            {
                db.AddInParameter(cmd, "viewModelType", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "viewModelType", DbType.String, processStep.ViewModelType);
            }

            if (null == processStep.ViewType)
            {
                db.AddInParameter(cmd, "viewType", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "viewType", DbType.String, processStep.ViewType);
            }

            // The command is returned unexecuted. For example, a ProcessStep with Mode null and
            // ProcessName set yields a command with a valueless mode parameter and a processName
            // parameter carrying that name.
            return cmd;
        }

        /// <summary>
        /// Maps a specified database parameter name to the corresponding business entity property.
        /// </summary>
        /// <param name="dbParameter">The database parameter to map.</param>
        /// <returns>
        /// The name of the business entity property corresponding to the specified database parameter.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the exact parameter names used above are recognised, and a switch on a string
            // compares ordinally, so "ProcessStepID" or "processstepid" falls through to the
            // default.
            switch (dbParameter)
            {
		        case "active":
			        return "Active";
		        case "assemblyNameSpace":
			        return "AssemblyNameSpace";
		        case "assemblyURL":
			        return "AssemblyURL";
		        case "createdBy":
			        return "CreatedBy";
		        case "createdOn":
			        return "CreatedOn";
		        case "flags":
			        return "Flags";
		        case "lastUpdatedBy":
			        return "LastUpdatedBy";
		        case "lastUpdatedOn":
			        return "LastUpdatedOn";
		        case "locationID":
			        return "LocationID";
		        case "mode":
			        return "Mode";
		        case "preProcessStepID":
			        return "PreProcessStepID";
		        case "processDescription":
			        return "ProcessDescription";
		        case "processName":
			        return "ProcessName";
		        // Unlike the insert mapper, this one includes processStepID, which matches the
		        // input parameter of that name above.
		        case "processStepID":
			        return "ProcessStepID";
		        case "processStepTypeID":
			        return "ProcessStepTypeID";
		        case "viewModelType":
			        return "ViewModelType";
		        case "viewType":
			        return "ViewType";
                default:
                    // An unrecognised name throws ArgumentException carrying that name. When this
                    // is called from the repository's validation handling, the ArgumentException
                    // replaces the validation error that was being reported.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
