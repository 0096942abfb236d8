using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Registers Input Parameters with the SprocDbCommand <c>DeleteFileParserLog</c> instance passed to it in the <see cref="ConstructDeleteCommand"/> method.
    /// </summary>
    internal sealed class FileParserLogDeleteFactory
                 : IDeleteFactory<int>
                  ,IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileParserLogDeleteFactory"/> class.
        /// </summary>
        public FileParserLogDeleteFactory()
            : base()
        {
        }

        #region IDeleteFactory<int> Members

        /// <summary>
        /// Creates the delete command.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="fileParserLogID">An int which is sent to the DeleteFileParserLog stored procedure as an input parameter.</param>
        /// <returns>A SprocDbCommand instance for invocation by higher levels in the Repository layer.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int fileParserLogID)
        {
            // The ID is passed as given, with no check that a matching row exists.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteFileParserLog");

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
            // Only fileParserLogID can appear in a database error for this command; any other name
            // throws.
            switch (dbParameter)
            {
                case "fileParserLogID": 
                    return "fileParserLogID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
