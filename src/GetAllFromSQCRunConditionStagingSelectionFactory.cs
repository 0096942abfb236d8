/*
 * Builds the command for a stored procedure that takes no arguments; the NullableIdentity passed
 * in is never read, and the name mapper rejects every parameter name since the command declares
 * none.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromSQCRunConditionStagingSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
        #region Construction
		public GetAllFromSQCRunConditionStagingSelectionFactory()
		{
		}
		#endregion
		
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
            return db.GetStoredProcCommand("GetAllFromSQCRunConditionStaging");
		}
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Any name reaching here throws ArgumentException, with the name as the parameter
			// name.
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
