/*
 * Builds the command for the GetAllFromNotificationTempQueue stored procedure, which takes no
 * parameters.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromNotificationTempQueueSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetAllFromNotificationTempQueueSelectionFactory()

		{ }

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// The NullableIdentity argument is ignored, and no parameters are added.
			return db.GetStoredProcCommand("GetAllFromNotificationTempQueue");
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// There are no parameters to name, so every name is unknown and this always throws,
			// with the name passed as the exception's parameter name.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
				GenericResources.InvalidParameterName),
				dbParameter);
		}
	}
}
