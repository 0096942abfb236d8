/*
 * Builds the DeleteJobQCRule stored-procedure command, with the row's ID as its one Int32
 * parameter, for JobQCRuleRepository.Remove(int).
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    
    internal sealed class JobQCRuleDeleteFactory : IDeleteFactory<int>, 
		IDbToBusinessEntityNameMapper
	{
        public DbCommand ConstructDeleteCommand(Database db, int jobQCRuleID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteJobQCRule");
			db.AddInParameter(cmd, "jobQCRuleID", DbType.Int32, jobQCRuleID);
            return cmd;
        }

        /// <summary>
        /// Only the exact name jobQCRuleID maps; any other spelling, including one that differs
        /// only in case, throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "jobQCRuleID": return "jobQCRuleID";
                default: throw new ArgumentException(dbParameter);
            }
        }
    }
}
