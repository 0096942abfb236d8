/*
 * Builds the command that calls GetAllFromSubmissionEmail with no parameters; the NullableIdentity
 * argument is not read and only fits the selection interface.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic; 

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromSubmissionEmailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// c'tor
        /// </summary>
        public GetAllFromSubmissionEmailSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSubmissionEmail");
            
        }
        
        /// <summary>
        /// MapDbParameterToBusinessEntityProperty
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters on the command there is no name to map back, so any parameter
            // name ends in an ArgumentException.
            throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
