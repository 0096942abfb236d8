/*
 * Builds the stored-procedure command that deletes one business unit by its name. It also maps
 * that command's single parameter name for error reporting. BusinessUnitRepository.Remove uses one
 * instance both to build the command and as the mapper when a SqlException is handled.
 */
using System;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class BusinessUnitDeleteFactory : IDeleteFactory <string>, IDbToBusinessEntityNameMapper
    {
        public BusinessUnitDeleteFactory() { }

        /// <summary>
        /// The name is bound as a String parameter exactly as given. A null name is not swapped for
        /// DBNull here, unlike in the insert and update factories.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, string businessUnitName)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteBusinessUnit");
            db.AddInParameter(dbCommand, "businessUnitName", System.Data.DbType.String, businessUnitName);

            return dbCommand;
        }

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The name is returned unchanged, with a lower-case first letter. Any other name
            // throws an ArgumentException whose message is that name.
            if (dbParameter == "businessUnitName")
            {
                return "businessUnitName";
            }
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
