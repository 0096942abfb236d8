using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Registers an input command for selecting one FileParserLog.
    /// </summary>
    internal sealed class GetFileParserLogByFileParserLogIDSelectionFactory
                 : ISelectionFactory<int>
                  ,IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<int> Members

        /// <summary>
        /// Creates the select command.
        /// </summary>
        /// <param name="db">The database on which the command will be executed.</param>
        /// <param name="fileParserLogID">An int which is sent to the GetFileParserLogByFileParserLogID stored procedure as an input parameter.</param>
        /// <returns>An input command to be passed to commands on the <see cref="FileParserLogRepository"/> class.</returns>
        public DbCommand ConstructSelectCommand(Database db, int fileParserLogID)
        {
            // The ID is sent unchecked; whether exactly one row comes back is left to FindOne.
            DbCommand dbCommand = db.GetStoredProcCommand("GetFileParserLogByFileParserLogID");

            db.AddInParameter(dbCommand, "fileParserLogID", DbType.Int32, fileParserLogID);
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the database parameter to business entity property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter.</param>
        /// <returns>A string that represents the business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "fileParserLogID": 
                    // Returned in lower camel case, unlike the entity's FileParserLogID property.
                    return "fileParserLogID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
