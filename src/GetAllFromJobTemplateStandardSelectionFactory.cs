/*
 * Supplies the command for the unfiltered JobTemplateStandard listing: a parameterless stored
 * procedure call, so the NullableIdentity argument is not read.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromJobTemplateStandardSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region Constructors

		public GetAllFromJobTemplateStandardSelectionFactory()
		{
		}

		#endregion Constructors

		#region Methods

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromJobTemplateStandard");
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The command declares no parameters, so there is nothing to map and every name throws
			// ArgumentException.
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion Methods
	}
}
