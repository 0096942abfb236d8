/*
 * Builds the command for the GetStandardItemByStandardItemID stored procedure with a single Int32
 * parameter, and maps that parameter's name back to a property name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace  BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetStandardItemByStandardItemIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<int> Members

        public DbCommand ConstructSelectCommand (Database db, int standardItemID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetStandardItemByStandardItemID");

            // The parameter is named standardItemID, the exact spelling the mapper below
            // recognises.
            db.AddInParameter(cmd, "standardItemID", DbType.Int32, standardItemID);

			return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only standardItemID is known, and it is returned unchanged. The switch is
            // case-sensitive, so any other name or casing throws an ArgumentException carrying
            // that name.
            switch(dbParameter)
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
