/*
 * Builds the call to the GetResultReportingBySampleID stored procedure, with the sample ID as a
 * 64-bit sampleID input. It maps sampleID back to the SampleID property for validation errors. Any
 * other parameter name makes the mapper throw ArgumentException carrying that name.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetResultReportingBySampleIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<long> Members

        public DbCommand ConstructSelectCommand(Database db, long sampleID)
        {
            DbCommand command = db.GetStoredProcCommand("GetResultReportingBySampleID");
            db.AddInParameter(command, "sampleID", System.Data.DbType.Int64, sampleID);

            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "sampleID":
                    return "SampleID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
