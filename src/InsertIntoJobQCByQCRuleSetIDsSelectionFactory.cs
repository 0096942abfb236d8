/*
 * Builds the InsertIntoJobQCByQCRuleSetIDs stored-procedure command from a job ID and an ID
 * string. Because it implements IDeleteFactory, the repository runs it through Remove.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class InsertIntoJobQCByQCRuleSetIDsSelectionFactory : IDeleteFactory<InsertIntoJobQCByQCRuleSetIDsIdentity>, 
		IDbToBusinessEntityNameMapper
	{
        public DbCommand ConstructDeleteCommand(Database db, InsertIntoJobQCByQCRuleSetIDsIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("InsertIntoJobQCByQCRuleSetIDs");
			db.AddInParameter(cmd, "JobID", DbType.Int64, domainObject.JobID);
			// The whole ID string goes into one String parameter named QCRuleSetID, a name that
			// the lowercasing mapper below also accepts.
			db.AddInParameter(cmd, "QCRuleSetID", DbType.String, domainObject.QCRuleSetIDs);
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter.ToLower())
            {
                case "jobid": return "jobID";
				case "qcrulesetid" : return "QCRuleSetID";
                default: throw new ArgumentException(dbParameter);
            }
        }
    }
}
