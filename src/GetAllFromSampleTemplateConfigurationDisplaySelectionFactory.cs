/*
 * Builds the parameterless stored-procedure command that fetches every
 * SampleTemplateConfigurationDisplay row, ignoring the identity argument it is given.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Selection factory class.
	/// </summary>
	internal sealed class GetAllFromSampleTemplateConfigurationDisplaySelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{		
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand(@"GetAllFromSampleTemplateConfigurationDisplay");
		}
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{

			// The command has no parameters, so every name is rejected, and the argument exception
			// carries the offending name.
			throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
