using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is the delete factory for the DeleteFileParser stored procedure.
    /// </summary>
    internal sealed class FileParserDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Public Constructors

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public FileParserDeleteFactory() { }

        /// <summary>
        /// Construct a DbCommand instance from the input instance and generate SQL execution on an instance of the delete delegate. 
        /// </summary>
        /// <param name="db">Input database to use in constructing command parameters.</param>
        /// <param name="fileParserID">FileParserID ID to use in the stored procedure.</param>
        /// <returns>A command instance.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int fileParserID)
        {
            // The ID is the only key the delete procedure receives; no concurrency value is sent
            // with it.
            DbCommand cmd = db.GetStoredProcCommand("DeleteFileParser");
            db.AddInParameter(cmd, "fileParserID", DbType.Int32, fileParserID);
            return cmd;
        }

        /// <summary>
        /// Maps the database parameter name to the business entity property name.
        /// </summary>
        /// <param name="dbParameter">Database Parameter.</param>
        /// <returns>Business Entity Property Name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case-sensitive, so "FileParserID" would not match and would throw
            // an ArgumentException.
            if (dbParameter == "fileParserID")
            {
                return "fileParserID";
            }
            else
            {
                throw new System.ArgumentException(dbParameter);
            }
        }
        #endregion Methods
    }
}
