/*
 * Builds the DeleteStandardItem stored procedure command for a single standard item id, and maps
 * the command's one parameter name back to a property name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace  BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class StandardItemDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<int> Members

        public DbCommand ConstructDeleteCommand (Database db,int standardItemID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteStandardItem");
            
            // The id goes in as an Int32 named standardItemID, the same spelling the mapper below
            // accepts.
            db.AddInParameter(cmd, "standardItemID", DbType.Int32, standardItemID);
            
            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty (string dbParameter)
        {
            // Only standardItemID maps, and it is returned unchanged; any other name throws an
            // ArgumentException carrying that name.
            switch (dbParameter)
            {
                case "standardItemID":
                    return "standardItemID";

                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
