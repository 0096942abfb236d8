/*
 * Builds the stored-procedure command that deletes one element-symbol row by its 32-bit
 * identifier, and maps that single parameter name back to its entity property.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Delete factory class.
	/// </summary>
	internal sealed class SampleTemplateConfigurationDisplayElementSymbolDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructDeleteCommand(Database db, int SampleTemplateConfigurationDisplayElementSymbolID)
		{
			DbCommand deleteCommand = db.GetStoredProcCommand(@"DeleteSampleTemplateConfigurationDisplayElementSymbol");
			// This parameter name is in its capitalized form, unlike the other factories, and the
			// mapper below matches only that spelling.
			db.AddInParameter(deleteCommand, "SampleTemplateConfigurationDisplayElementSymbolID", DbType.Int32, SampleTemplateConfigurationDisplayElementSymbolID);
			return deleteCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "SampleTemplateConfigurationDisplayElementSymbolID":
					return "SampleTemplateConfigurationDisplayElementSymbolID";
			}
			// Any other name throws, including the lower-camel
			// "sampleTemplateConfigurationDisplayElementSymbolID".
			throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
