/*
 * Supplies the command that reads every WorkOrderToNotification row. The stored procedure takes no
 * parameters, so the identity argument is ignored. With no parameters to map, the name mapper
 * throws ArgumentException for any name, with ParamName set to that name.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromWorkOrderToNotificationSelectionFactory : ISelectionFactory<NullableIdentity>
	{		
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromWorkOrderToNotification");
		}

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
