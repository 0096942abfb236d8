using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates DeleteAnalysisType stored procedure
    /// </summary>
    internal sealed class AnalysisTypeDeleteFactory : IDeleteFactory<int>
    {
        #region IDeleteFactory Members

        /// <summary>
        /// Creates parameterized database command
        /// </summary>
        /// <param name="db">Database</param>
        /// <param name="analysisTypeID">AnalysisType ID</param>
        /// <returns>Parameterized database command</returns>
        
        public DbCommand ConstructDeleteCommand(Database db, int analysisTypeID)
        {
            // The name is not schema-qualified, unlike dbo.DeleteAddress, so it resolves through
            // the connection's default schema.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteAnalysisType");
            
            // The parameter name must match the procedure and the mapper key below.
            db.AddInParameter(dbCommand, "analysisTypeID", DbType.Int32, analysisTypeID);

            return dbCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps Database parameter name to AnalysisType business entity property name
        /// </summary>
        /// <param name="dbParameter">Database parameter name</param>
        /// <returns>AnalysisType entity property name</returns>

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Unlike the address factories, an unknown name here raises RepositoryException
            // instead of ArgumentException.
            switch (dbParameter)
            {
                case "analysisTypeID":
                    return "analysisTypeID";
                default:
                    // The exception carries only the unrecognised parameter name.
                    throw new RepositoryException(dbParameter);
            }
        }

        #endregion
    }
}
