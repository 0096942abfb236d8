/*
 * Builds the UpdateJobClient stored-procedure command from a JobClient, and maps its lower camel
 * case parameter names back to entity property names. JobClientRepository.Save passes an instance
 * to the base Save and, on SqlException, to HandleSqlException, where the mapper turns the name in
 * a server validation message into a property name. The command carries the same twelve parameter
 * names as the insert command.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class JobClientUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobClient> 
    {
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Every parameter sent by the update command has a case here.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // Case-sensitive lookup with twelve labels, one per parameter ConstructUpdateCommand
            // adds; for example, createdOn returns CreatedOn, while CreatedOn itself would throw.
            switch (dbParameter)
            {
                case "jobID":
                    {
                        return "JobID";
                    }

                case "clientID":
                    {
                        return "ClientID";
                    }

                case "reportedClientName":
                    {
                        return "ReportedClientName";
                    }

                case "clientRefNo":
                {
                    return "ClientRefNo";
                }

                case "flags":
                    {
                        return "Flags";
                    }

                case "createdOn":
                    {
                        return "CreatedOn";
                    }

                case "createdBy":
                    {
                        return "CreatedBy";
                    }

				case "reportedTitle":
				{
					return "ReportedTitle";
				}

                case "sourceSystemClientID":
                    {
                        return "SourceSystemClientID";
                    }

                case "addressID":
                    {
                        return "addressID";
                    }

                case "belongsTo":
                    {
                        return "BelongsTo";
                    }

                case "recordID":
                    {
                        return "RecordID";
                    }

            }


            // The unmatched name is passed as the exception's parameter name, and the message text
            // comes from the InvalidParameterName resource.
            throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
        #region IUpdateFactory<JobClient> Members

        public DbCommand ConstructUpdateCommand(Database db, JobClient jobClient)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateJobClient");

            // jobID and clientID, which the delete command also sends as its key, are passed as
            // they are with no null check.
            db.AddInParameter( command, "jobID", System.Data.DbType.Int64, jobClient.JobID );
			db.AddInParameter(command, "clientID", System.Data.DbType.Int32, jobClient.ClientID);

            // Fields with a null check add a parameter with no value when null and with the value
            // otherwise, so the parameter list is the same for every entity.
            if (jobClient.ReportedClientName == null)
            {
                db.AddInParameter(command, "reportedClientName", System.Data.DbType.String);
            }
            else
            {
                db.AddInParameter(command, "reportedClientName", System.Data.DbType.String, jobClient.ReportedClientName);
            }

            if (jobClient.Flags == null)
            {
                db.AddInParameter(command, "flags", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", System.Data.DbType.Int32, jobClient.Flags);
            }
			
			if (jobClient.CreatedOn == null)
			{
				db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime, jobClient.CreatedOn);
			}

			if (jobClient.CreatedBy == null)
			{
				db.AddInParameter(command, "createdBy", System.Data.DbType.String);
			}
			else 
			{
				db.AddInParameter(command, "createdBy", System.Data.DbType.String, jobClient.CreatedBy);
			}

			// clientRefNo and reportedTitle are sent as they are, with no null branch.
			db.AddInParameter(command, "clientRefNo", System.Data.DbType.String, jobClient.ClientRefNo);
			db.AddInParameter(command, "reportedTitle", System.Data.DbType.String, jobClient.ReportedTitle);
			if (jobClient.BelongsTo == null)
			{
				db.AddInParameter(command, "belongsTo", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(command, "belongsTo", System.Data.DbType.String, jobClient.BelongsTo);
			}

			if (jobClient.RecordID == null)
			{
				db.AddInParameter(command, "recordID", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(command, "recordID", System.Data.DbType.String, jobClient.RecordID);
			}
            // addressID uses the same null branch as the earlier fields and is read from the
            // entity's AddressID property.
            if (jobClient.AddressID == null)
            {
                db.AddInParameter(command, "addressID", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "addressID", System.Data.DbType.Int32, jobClient.AddressID);
            }
            // sourceSystemClientID is passed as it is, then the command is returned without being
            // run, for the caller to execute.
            db.AddInParameter(command, "sourceSystemClientID", System.Data.DbType.String, jobClient.SourceSystemClientID);
            

            return command;
        }

        #endregion
    }

}
