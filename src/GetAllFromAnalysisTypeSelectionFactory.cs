/*
 * Supplies the parameterless "GetAllFromAnalysisType" command and ignores the NullableIdentity
 * argument. As a mapper it knows no parameter names, so every lookup throws
 * RepositoryFailureException carrying the name it was given.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromAnalysisTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromAnalysisType");
        }


        /// <summary>
        /// Because this always throws, a validation error during the get-all ends as
        /// RepositoryFailureException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new RepositoryFailureException(dbParameter);
        }

        #endregion
    }
}
