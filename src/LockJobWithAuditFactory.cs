/*
 * Builds the command that runs the LockJobWithAudit stored procedure, binding the lock's owner and
 * time together with the audit text, location and type, and maps those parameter names back to
 * property names. domainObject must not be null, because each of its seven values is read.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class LockJobWithAuditFactory : IDeleteFactory<LockJobWithAuditIdentity>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<LockJobWithAuditIdentity> Members

        public DbCommand ConstructDeleteCommand(Database db, LockJobWithAuditIdentity domainObject)
        {
			DbCommand _Command = db.GetStoredProcCommand("LockJobWithAudit");

			// Seven parameters are bound, each under a name that the mapper below returns
			// unchanged.
			db.AddInParameter(_Command, "JobID", DbType.Int32, domainObject.JobID);
			db.AddInParameter(_Command, "LockedBy", DbType.String, domainObject.LockedBy);
			db.AddInParameter(_Command, "LockedOn", DbType.DateTime, domainObject.LockedOn);
			db.AddInParameter(_Command, "AuditDescription", DbType.String, domainObject.AuditDescription);
			db.AddInParameter(_Command, "AuditDetailDescription", DbType.String, domainObject.AuditDetailDescription);
			db.AddInParameter(_Command, "CurrentLocationID", DbType.Int32, domainObject.CurrentLocationID);
			db.AddInParameter(_Command, "AuditTypeID", DbType.Int32, domainObject.AuditTypeID);

			return _Command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Every recognised name, matched case-sensitively, comes back exactly as given. Any
			// other name throws an ArgumentException whose message is that name.
			switch (dbParameter)
			{
				case "JobID":
					{
						return "JobID";
					}
				case "TobeLocked":
					{
						return "TobeLocked";
					}
				case "LockedBy":
					{
						return "LockedBy";
					}
				case "LockedOn":
					{
						return "LockedOn";
					}
				case "AuditDescription":
					{
						return "AuditDescription";
					}
				case "AuditDetailDescription":
					{
						return "AuditDetailDescription";
					}
				case "CurrentLocationID":
					{
						return "CurrentLocationID";
					}
				case "AuditTypeID":
					{
						return "AuditTypeID";
					}																		
				default:
					{
						throw new ArgumentException(dbParameter);
					}
			}
        }

        #endregion    
    }
}
