/*
 * Builds the GetSampleMillSearch stored procedure command from a GetSampleMillSearchIdentity,
 * adding its SampleID and MillID as Int32 input parameters. The name mapper recognises no
 * parameter name, so every call throws ArgumentException carrying the given name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Transactions;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetSampleMillSearchSelectionFactory : ISelectionFactory<GetSampleMillSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetSampleMillSearchIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, GetSampleMillSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetSampleMillSearch");

            // Both values are nullable ints taken straight from the identity and handed to
            // AddInParameter unchanged.
            db.AddInParameter(command, "sampleID", DbType.Int32, domainObject.SampleID);
            db.AddInParameter(command, "millID", DbType.Int32, domainObject.MillID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
