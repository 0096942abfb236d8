/*
 * Builds the command that runs the GetResultBySampleID stored procedure with the sample ID as an
 * Int64 input, and maps that one parameter name to a property name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetResultBySampleIDSelectionFactory : ISelectionFactory<long>,
                                                               IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<long> Members

        public DbCommand ConstructSelectCommand(Database db, long sampleID)
        {
            DbCommand sqlStringCommand = db.GetStoredProcCommand("GetResultBySampleID");
            db.AddInParameter(sqlStringCommand, "sampleID", DbType.Int64, sampleID);
            return sqlStringCommand;
        }

        #endregion

        #region IDBToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "sampleID" is known, matching the one parameter added above. Any other name
            // throws ArgumentException carrying that name as its message.
            switch (dbParameter)
            {
                case "sampleID":
                    return "sampleID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
