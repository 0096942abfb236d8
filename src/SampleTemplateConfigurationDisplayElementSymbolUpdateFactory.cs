/*
 * Builds the update command that rewrites every column of one element-symbol row, identified by
 * its 32-bit identifier, from the entity's current property values. Unlike the insert command, the
 * identifier is an input here and there is no output parameter, so nothing is read back after
 * execution. The mapper recognizes the same twelve lower-camel names the command uses.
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
	/// Update factory class.
	/// </summary>
	internal class SampleTemplateConfigurationDisplayElementSymbolUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol>
	{
		/// <summary>
		/// All columns are sent, not only the changed ones. A property left null on the entity is
		/// therefore sent without a value rather than skipped.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol sampleTemplateConfigurationDisplayElementSymbol)
		{
			DbCommand updateCommand = db.GetStoredProcCommand(@"UpdateSampleTemplateConfigurationDisplayElementSymbol");
			// The identifier is added first and unconditionally, with no null branch.
			db.AddInParameter(updateCommand, "sampleTemplateConfigurationDisplayElementSymbolID", DbType.Int32, sampleTemplateConfigurationDisplayElementSymbol.SampleTemplateConfigurationDisplayElementSymbolID);
			// This uses the same two-branch pattern as the insert factory: a null property adds
			// the parameter with no value, and a set property attaches its value.
			if (sampleTemplateConfigurationDisplayElementSymbol.SampleTemplateConfigurationDisplayID == null)
			{
				db.AddInParameter(updateCommand, "sampleTemplateConfigurationDisplayID", DbType.Int64);
			}
			else
			{
				db.AddInParameter(updateCommand, "sampleTemplateConfigurationDisplayID", DbType.Int64, sampleTemplateConfigurationDisplayElementSymbol.SampleTemplateConfigurationDisplayID);
			}
			if (sampleTemplateConfigurationDisplayElementSymbol.ElementSymbol == null)
			{
				db.AddInParameter(updateCommand, "elementSymbol", DbType.String);
			}
			else
			{
				db.AddInParameter(updateCommand, "elementSymbol", DbType.String, sampleTemplateConfigurationDisplayElementSymbol.ElementSymbol);
			}
			if (sampleTemplateConfigurationDisplayElementSymbol.Caption == null)
			{
				db.AddInParameter(updateCommand, "caption", DbType.String);
			}
			else
			{
				db.AddInParameter(updateCommand, "caption", DbType.String, sampleTemplateConfigurationDisplayElementSymbol.Caption);
			}
			if (sampleTemplateConfigurationDisplayElementSymbol.Sequence == null)
			{
				db.AddInParameter(updateCommand, "sequence", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "sequence", DbType.Int32, sampleTemplateConfigurationDisplayElementSymbol.Sequence);
			}
			if (sampleTemplateConfigurationDisplayElementSymbol.LocationID == null)
			{
				db.AddInParameter(updateCommand, "locationID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "locationID", DbType.Int32, sampleTemplateConfigurationDisplayElementSymbol.LocationID);
			}
			if (sampleTemplateConfigurationDisplayElementSymbol.Flags == null)
			{
				db.AddInParameter(updateCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(updateCommand, "flags", DbType.Int32, sampleTemplateConfigurationDisplayElementSymbol.Flags);
			}
			// Active is added directly with its value, outside the null-branch pattern.
			db.AddInParameter(updateCommand, "active", DbType.Boolean, sampleTemplateConfigurationDisplayElementSymbol.Active);
			if (sampleTemplateConfigurationDisplayElementSymbol.LastUpdatedBy == null)
			{
				db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, sampleTemplateConfigurationDisplayElementSymbol.LastUpdatedBy);
			}
			if (sampleTemplateConfigurationDisplayElementSymbol.LastUpdatedOn == null)
			{
				db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, sampleTemplateConfigurationDisplayElementSymbol.LastUpdatedOn);
			}
			if (sampleTemplateConfigurationDisplayElementSymbol.CreatedBy == null)
			{
				db.AddInParameter(updateCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(updateCommand, "createdBy", DbType.String, sampleTemplateConfigurationDisplayElementSymbol.CreatedBy);
			}
			if (sampleTemplateConfigurationDisplayElementSymbol.CreatedOn == null)
			{
				db.AddInParameter(updateCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, sampleTemplateConfigurationDisplayElementSymbol.CreatedOn);
			}
			// The caller executes the returned command; this factory reads nothing back
			// afterwards.
			return updateCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Case-sensitive match on the exact names passed to AddInParameter; for example,
			// "createdOn" maps to "CreatedOn".
			switch(dbParameter)
			{
				case "sampleTemplateConfigurationDisplayElementSymbolID":
					return "SampleTemplateConfigurationDisplayElementSymbolID";
				case "sampleTemplateConfigurationDisplayID":
					return "SampleTemplateConfigurationDisplayID";
				case "elementSymbol":
					return "ElementSymbol";
				case "caption":
					return "Caption";
				case "locationID":
					return "LocationID";
				case "sequence":
					return "Sequence";
				case "flags":
					return "Flags";
				case "active":
					return "Active";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
			}
			// Any name outside the twelve cases raises an argument exception naming it.
			throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
