using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents a factory that can construct an instance of Command class that can be used
    /// to insert a <see cref="ProcessStep" />.
    /// </summary>
    internal sealed class ProcessStepInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ProcessStep>
    {
        /// <summary>
        /// Constructs a command that can be used to insert the ProcessStep into the database.
        /// </summary>
        /// <param name="db">The database where to insert the ProcessStep. This will be automatically supplied.</param>
        /// <param name="processStep">The ProcessStep to insert into the database.</param>
        /// <returns>A command that can be used to insert the ProcessStep into the database.</returns>
        public DbCommand ConstructInsertCommand(Database db, ProcessStep processStep)
        {
            // Parameter names must match the InsertProcessStep procedure; parameters are bound by
            // name, so their order does not matter.
            DbCommand cmd = db.GetStoredProcCommand("InsertProcessStep");

            if (!processStep.Active.HasValue)
            {
                // The overload without a value adds the parameter with no value, so a missing
                // property reaches the procedure unset rather than as a boxed null.
                db.AddInParameter(cmd, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "active", DbType.Boolean, processStep.Active);
            }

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

            // LocationID is always sent with its value, with no null branch.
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

            // The procedure writes the new identity into this output parameter; SetNewID reads it back.
            db.AddOutParameter(cmd, "processStepID", DbType.Int32, 4);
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

            return cmd;
        }

        /// <summary>
        /// Uses the specified database to set the new identifier on the given ProcessStep using the specified insertion command.
        /// </summary>
        /// <param name="db">The database where the entity has been persisted. This will be automatically supplied.</param>
        /// <param name="command">The insert command used to persist the ProcessStep. This will be automatically supplied.</param>
        /// <param name="processStep">The ProcessStep that has been persisted.</param>
        public void SetNewID(Database db, DbCommand command, ProcessStep processStep)
        {
            // The cast throws if the parameter value is DBNull or not an Int32, for example when
            // the procedure does not set the new ID.
            Int32 processStepID = (Int32)db.GetParameterValue(command, "processStepID");
            processStep.ProcessStepID = processStepID;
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
            // processStepID has no case here, so a validation error naming it throws
            // ArgumentException instead of becoming a validation exception.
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
                case "processStepTypeID":
                    return "ProcessStepTypeID";
                case "viewModelType":
                    return "ViewModelType";
                case "viewType":
                    return "ViewType";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
