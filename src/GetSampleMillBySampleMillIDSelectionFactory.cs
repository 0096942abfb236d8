/*
 * Builds the GetSampleMillBySampleMillID stored procedure command, passing the single integer key
 * as the sampleMillID parameter. The name mapper accepts only that one parameter name and returns
 * it unchanged. Any other name throws ArgumentException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Transactions;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetSampleMillBySampleMillIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<int> Members

        public DbCommand ConstructSelectCommand(Database db, int sampleMillID)
        {
            DbCommand command = db.GetStoredProcCommand("GetSampleMillBySampleMillID");

            db.AddInParameter(command, "sampleMillID", DbType.Int32, sampleMillID);

            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // The string comparison is ordinal and case-sensitive, so "SampleMillID" with a
            // capital S throws ArgumentException.
            if ("sampleMillID" == dbParameter)
            {
                return "sampleMillID";
            }
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
