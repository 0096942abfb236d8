/*
 * Builds the command for the GetAllFromTrackingProcessTemplate stored procedure, which takes no
 * parameters. The repository's GetAllFromTrackingProcessTemplate passes it a NullableIdentity that
 * ConstructSelectCommand ignores.
 */
using System;
using System.Data.Common;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromTrackingProcessTemplateSelectionFactory : ISelectionFactory<NullableIdentity>
	{		
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
									return db.GetStoredProcCommand("GetAllFromTrackingProcessTemplate");
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
									// No parameter name is recognised here, so every name throws
									// ArgumentException.
									throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
