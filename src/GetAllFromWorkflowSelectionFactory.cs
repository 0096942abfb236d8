/*
 * Builds the command for the parameterless GetAllFromWorkflow stored procedure, and supplies a
 * name mapper that has no parameters to map.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromWorkflowSelectionFactory : ISelectionFactory <NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetAllFromWorkflowSelectionFactory()
		{
		}

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// The identity argument is ignored, and no parameters are added.
			return db.GetStoredProcCommand("GetAllFromWorkflow");
		}

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
                    // Always throws, because this command declares no parameter names that a
                    // database error could refer to.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion  
	}
}
