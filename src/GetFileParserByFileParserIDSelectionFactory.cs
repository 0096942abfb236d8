using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is the factory for the GetFileParserByFileParserID stored procedure.
    /// </summary>
    internal sealed class GetFileParserByFileParserIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Public Constructors
        public GetFileParserByFileParserIDSelectionFactory() { }

        /// <summary>
        /// Construct a database command object whose parameters are appropriate for to the GetFileParserByFileParserID.
        /// </summary>
        /// <param name="db">Database reference to use as factory in constructing a command.</param>
        /// <param name="fileParserID">FileParserID ID to use in the selection.</param>
        /// <returns>A database command object configured with the appropriate database parameters.</returns>
        public DbCommand ConstructSelectCommand(Database db, int fileParserID)
        {
            // This parameter name has no "@" prefix; the name must match what the procedure
            // declares.
            DbCommand cmd = db.GetStoredProcCommand("GetFileParserByFileParserID");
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
            // The match is case-sensitive and returns the lower-case name, whereas the update
            // mapper returns "FileParserID".
            if (dbParameter == "fileParserID")
            {
                return "fileParserID";
            }
            else
            {
                throw new ArgumentException(dbParameter);
            }
        }
        #endregion Public Constructors
    }
}
