using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a command that deletes results by their identifiers.
    /// </summary>
    internal class ResultDeleteByIDsSelectionFactory : IDeleteFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<String> Members

        /// <summary>
        /// The identifiers travel to the procedure as a single string in one parameter.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, string ids)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteResultByResultIDs");
            db.AddInParameter(command, "ResultIDs", DbType.String, ids);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is case sensitive: "ResultIDs" is mapped as the parameter is added.
            if (dbParameter == "ResultIDs") return "ResultIDs";

            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
