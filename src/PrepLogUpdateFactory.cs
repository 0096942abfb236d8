/*
 * Builds the UpdatePrepLog stored procedure command from a PrepLog, and maps that procedure's
 * parameter names back to PrepLog property names. ConstructUpdateCommand adds thirteen input
 * parameters. Each property that can be null gets its parameter either without a value or with the
 * property's value, while jobID, locationID, prepLogDate and prepLogID always take the property
 * value directly. MapDbParameterToBusinessEntityProperty is the reverse lookup and has one case
 * for each of the thirteen names added here, so adding a parameter also needs a matching case.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class PrepLogUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<PrepLog>
    {
        #region Public Methods and Operators
        /// <summary> 
        /// Constructs a stored procedure command for update actions on a <see cref="PrepLog"/> object.
        /// </summary> 
        /// <param name="db">A reference to the Enterprise Libraries database class.</param>
        /// <param name="prepLog">The <see cref="PrepLog"/> to be used in the update command.</param>
        /// <returns>A stored procedure command</returns>
        public DbCommand ConstructUpdateCommand(Database db, PrepLog prepLog)
        {
            // Parameters are added by name below, and the command is only built here, not
            // executed.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdatePrepLog");

            // A null property still gets its parameter, just without a value, so the command
            // carries the same thirteen names whatever the PrepLog holds.
            if (prepLog.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, prepLog.CreatedBy);
            }

            // CreatedOn can be compared with null, so it is a nullable type. When it has a value,
            // that value is passed through in the second branch.
            if (prepLog.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, prepLog.CreatedOn);
            }

            // jobID has no null branch and is passed straight through as Int64, like subJobID
            // further down.
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, prepLog.JobID);

            if (prepLog.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, prepLog.LastUpdatedBy);
            }

            if (prepLog.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, prepLog.LastUpdatedOn);
            }

            // locationID, prepLogDate and prepLogID below are also passed directly, with no null
            // branch.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, prepLog.LocationID);

            if (prepLog.MillsID == null)
            {
                db.AddInParameter(dbCommand, "millsID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "millsID", DbType.Int32, prepLog.MillsID);
            }

            db.AddInParameter(dbCommand, "prepLogDate", DbType.DateTime, prepLog.PrepLogDate);

            // prepLogID is added as an input parameter; this factory reads nothing back from the
            // command after execution.
            db.AddInParameter(dbCommand, "prepLogID", DbType.Int32, prepLog.PrepLogID);

            if (prepLog.SubJobID == null)
            {
                db.AddInParameter(dbCommand, "subJobID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "subJobID", DbType.Int64, prepLog.SubJobID);
            }

            // The parameter name value is lower-case here and maps back to the Value property in
            // the switch below.
            if (prepLog.Value == null)
            {
                db.AddInParameter(dbCommand, "value", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "value", DbType.Int32, prepLog.Value);
            }

            if (prepLog.CostCode == null)
            {
                db.AddInParameter(dbCommand, "costCode", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "costCode", DbType.String, prepLog.CostCode);
            }

            if (prepLog.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, prepLog.Flags);
            }

            // Returned unexecuted; running the command is left to the caller.
            return dbCommand;
        }
        
        /// <summary> 
        /// Returns the business entity member name for the specified parameter name.
        /// </summary> 
        /// <param name="dbParameter">Name of the database parameter</param>
        /// <returns>Returns the mapped business entity member name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is exact and case-sensitive. For example, 'createdBy' returns 'CreatedBy',
            // while 'CreatedBy' or '@createdBy' falls through to the default case.
            switch (dbParameter)
            {
                case "createdBy":

                    return "CreatedBy";
                case "createdOn":

                    return "CreatedOn";
                case "jobID":

                    return "JobID";
                case "lastUpdatedBy":

                    return "LastUpdatedBy";
                case "lastUpdatedOn":

                    return "LastUpdatedOn";
                case "locationID":

                    return "LocationID";
                case "millsID":

                    return "MillsID";
                case "prepLogDate":

                    return "PrepLogDate";
                case "prepLogID":

                    return "PrepLogID";
                case "subJobID":

                    return "SubJobID";
                case "value":

                    return "Value";
                case "costCode":

                    return "CostCode";
                case "flags":

                    return "Flags";
                default:
                    // Here the unmatched name itself becomes the exception message. The printer
                    // factories' mappers differ: they use the resource message and pass the name
                    // as the parameter name.
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
