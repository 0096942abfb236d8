/*
 * Builds the command that calls the GetSampleTypeByLocationID stored procedure and maps its
 * parameter name back for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSampleTypeByLocationIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
    {   
        #region ISelectionFactory<Int32> Members

        public DbCommand ConstructSelectCommand(Database db, Int32 locationID)
        {
            // The locationID argument is added as a parameter to the procedure call.
            DbCommand command = db.GetStoredProcCommand("GetSampleTypeByLocationID");  
            // The value goes in as DbType.Int32 under the name locationID, which is also the only
            // name the mapper below accepts.
            db.AddInParameter(command, "locationID", DbType.Int32, locationID);
            
            return command;
        }

        #endregion

        #region IDbToBusinessEntityMapper Members
        /// <summary>
        /// Maps only locationID, returning it unchanged in lower camel case; any other name raises
        /// ArgumentException with that name as its message.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "locationID":
                    return "locationID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
