/*
 * Supplies the GetAllFromJobWorksheetMessage stored procedure command, which takes no parameters;
 * the NullableIdentity argument is never read.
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
	internal sealed class GetAllFromJobWorksheetMessageSelectionFactory : ISelectionFactory<NullableIdentity>
	{
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromJobWorksheetMessage");
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// Since no parameter is sent, any name asked for is unknown and throws
				// ArgumentException carrying that name.
				default:
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
