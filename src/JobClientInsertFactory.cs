/*
 * Builds the InsertJobClient stored-procedure command from a JobClient, adding one parameter per
 * entity column in a fixed order, and maps those lower camel case parameter names back to property
 * names. JobClientRepository.Add creates this factory and hands it, with the entity and an
 * optional transaction, to the base Add. It also passes the factory to HandleSqlException if SQL
 * Server raises an error. SetNewID does nothing, so the JobClient keeps the key values it was
 * given.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class JobClientInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobClient>
    {
        #region IInsertFactory<JobClient> Members

        public DbCommand ConstructInsertCommand(Database db, JobClient jobClient)
        {
            DbCommand command = db.GetStoredProcCommand("InsertJobClient");

            // Most nullable fields use this two-branch pattern: null adds the parameter with no
            // value, otherwise the value is supplied, so the command carries the same parameter
            // names either way.
            if (jobClient.JobID == null)
            {
                db.AddInParameter(command, "jobID", System.Data.DbType.Int64);
            }
            else
            {
                db.AddInParameter(command, "jobID", System.Data.DbType.Int64, jobClient.JobID);
            }

            // ClientID bypasses the null check and is passed as it is, as are clientRefNo,
            // reportedTitle and sourceSystemClientID below.
            db.AddInParameter(command, "clientID", System.Data.DbType.Int32, jobClient.ClientID);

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
            // AddressID comes after recordID; the order here has no effect on the mapper, which
            // looks names up by their text.
            if (jobClient.AddressID == null)
            {
                db.AddInParameter(command, "addressID", System.Data.DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "addressID", System.Data.DbType.Int32, jobClient.AddressID);

            }
            // sourceSystemClientID is the last parameter added, and the command is then returned
            // without being run; running it is left to the caller.
            db.AddInParameter(command, "sourceSystemClientID", System.Data.DbType.String, jobClient.SourceSystemClientID);
            return command;
        }

        /// <summary>
        /// Receives the database, the command and the entity but has no statements, so nothing is
        /// copied back into jobClient.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, JobClient jobClient)
        {
        }

        #endregion
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Covers the columns the command sends.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {

            // Has one case for each of the twelve parameter names ConstructInsertCommand adds.
            // Lookups are case-sensitive, and HandleSqlException sends here the text before the
            // colon in a server validation message.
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
            // An unknown name throws ArgumentException, with the resource text as the message and
            // the name as the parameter name.
            throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
