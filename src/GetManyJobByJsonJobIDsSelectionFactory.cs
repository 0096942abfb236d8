/*
 * Builds the command for the GetManyJobsByJsonJobIDs stored procedure, passing the caller's
 * string, named jobIDs here, under the parameter name jsonJobIDs.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetManyJobByJsonJobIDsSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<string> Members

        public DbCommand ConstructSelectCommand(Database db, string jobIDs)
        { 
            DbCommand _Command = db.GetStoredProcCommand("GetManyJobsByJsonJobIDs");

            db.AddInParameter(_Command, "jsonJobIDs", DbType.String, jobIDs);

            return _Command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only jsonJobIDs is recognised, and it comes back unchanged. The C# argument name
            // jobIDs would not match and throws, as does any other name.
            if (dbParameter == "jsonJobIDs")
            {
                return "jsonJobIDs";
            }

            throw new ArgumentException(dbParameter);
        }

        #endregion            
        
    }
}
