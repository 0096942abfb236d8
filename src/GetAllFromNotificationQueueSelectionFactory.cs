/*
 * Builds the command that runs the GetAllFromNotificationQueue stored procedure with no
 * parameters.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromNotificationQueueSelectionFactory : ISelectionFactory<NullableIdentity>, 
		IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		/// <summary>
		/// The identity argument is never read, so every call yields the same parameterless
		/// command.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
		
			return db.GetStoredProcCommand("GetAllFromNotificationQueue");
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// No parameter names are mapped, so every name falls to the default and throws
			// ArgumentException with the name as ParamName.
			switch (dbParameter)
			{ 		 
				default :
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
