/*
 * Supplies the GetAllFromJobType stored procedure command, which takes no parameters, for the
 * repository's GetAllFromJobType; the NullableIdentity argument is never read.
 */
#region

using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromJobTypeSelectionFactory : ISelectionFactory<NullableIdentity>
	{
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromJobType");
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// Since no parameter is sent, every name is unknown and throws ArgumentException
				// carrying that name.
				default:
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
