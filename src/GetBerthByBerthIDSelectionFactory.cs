/*
 * Builds the GetBerthByBerthID command, binding the integer ID as its single parameter. Its mapper
 * recognises only "berthID" and returns it unchanged, with the same lower-case spelling. Any other
 * name throws ArgumentException.
 */
using System;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetBerthByBerthIDSelectionFactory : ISelectionFactory<int>,
                                                               IDbToBusinessEntityNameMapper
    {
        public GetBerthByBerthIDSelectionFactory() { }

        /// <summary>
        /// Because berthID is a plain int, it can never be null, and every call binds a concrete
        /// value.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int berthID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetBerthByBerthID");
            db.AddInParameter(dbCommand, "berthID", System.Data.DbType.Int32, berthID);

            return dbCommand;
        }

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "berthID")
            {
                return "berthID";
            }
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
