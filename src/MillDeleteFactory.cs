/*
 * Builds the DeleteMill stored procedure command for one mill, keyed by its integer ID, for
 * MillRepository.Remove. The mapper recognises only millID and returns it unchanged. A validation
 * error naming any other parameter therefore throws ArgumentException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Transactions;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class MillDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<int> Members

        public DbCommand ConstructDeleteCommand(Database db, int millID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteMill");

            db.AddInParameter(command, "millID", DbType.Int32, millID);

            return command;

        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            if ("millID" == dbParameter)
            {
                return "millID";
            }
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
