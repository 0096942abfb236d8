/*
 * Builds the command for the GetStandardItemByStandradID stored procedure with one Int32
 * parameter, and maps a parameter name back to a property name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace  BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetStandardItemByStandradIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<int> Members

        public DbCommand ConstructSelectCommand (Database db, int standradID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetStandardItemByStandradID");

            
				    // The parameter is added under the name standradID, spelled that way, as an
				    // Int32.
				    db.AddInParameter(cmd, "standradID", DbType.Int32, standradID);

            return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only standardID is recognised, and it is returned unchanged; every other name throws
            // an ArgumentException that carries the name.
            switch(dbParameter)
            {
                case "standardID":
                    return "standardID";
                
                default:
                    throw new ArgumentException(dbParameter);                
            }
        }

        #endregion
    }
}
