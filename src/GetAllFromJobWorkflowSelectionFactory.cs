using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Description:	This class is responsible for creating a dynamic DbCommand
	/// around a stored procedure to return a collection of
	/// JobWorkflow entities.
	/// </summary>
	internal sealed class GetAllFromJobWorkflowSelectionFactory : ISelectionFactory<NullableIdentity>
	{
		/// <summary>
		/// The identity argument is ignored, because the procedure takes no parameters.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromJobWorkflow");
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// With no parameters, no database parameter name can be mapped, so any name throws.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),dbParameter);
		}
	}
}
