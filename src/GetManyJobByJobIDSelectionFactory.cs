/*
 * Builds the command for the GetManyJobsByJobID stored procedure, passing the whole set of job IDs
 * as one string parameter rather than one parameter per ID.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetManyJobByJobIDSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<string> Members

        public DbCommand ConstructSelectCommand(Database db, string jobIDs)
        { 
            DbCommand _Command = db.GetStoredProcCommand("GetManyJobsByJobID");

            db.AddInParameter(_Command, "jobIDs", DbType.String, jobIDs);

            return _Command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The name is returned unchanged, in its lowercase spelling. Any other name throws an
            // ArgumentException whose message is just that name.
            if (dbParameter == "jobIDs")
            {
                return "jobIDs";
            }

            throw new ArgumentException(dbParameter);
        }

        #endregion            
        
    }
}
