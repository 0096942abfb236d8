/*
 * Builds the command for the GetManyJobsByJobName stored procedure with the job name as its single
 * string parameter.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetManyJobByJobNameSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<string> Members

        public DbCommand ConstructSelectCommand(Database db, string jobName)
        { 
            DbCommand _Command = db.GetStoredProcCommand("GetManyJobsByJobName");

            db.AddInParameter(_Command, "jobName", DbType.String, jobName);

            return _Command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// The parameter jobName maps to the JobName property. The match is case-sensitive, and
			// every other name throws an ArgumentException carrying the name as its message.
			switch (dbParameter)
			{
				case "jobName":
					{
						return "JobName";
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
