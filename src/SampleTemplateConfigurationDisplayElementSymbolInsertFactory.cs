/*
 * Builds the insert command for an element-symbol entity and, after it runs, copies the generated
 * identifier back onto that entity. ConstructInsertCommand adds eleven input parameters plus one
 * 32-bit output parameter for the new identifier. The caller executes the command and then calls
 * SetNewID with the same command and entity. MapDbParameterToBusinessEntityProperty translates
 * each lower-camel parameter name to its property name.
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
	/// Insert factory class.
	/// </summary>
	internal sealed class SampleTemplateConfigurationDisplayElementSymbolInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol>
	{
		/// <summary>
		/// The identifier is not sent as an input; it comes back through the output parameter added
		/// last.
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol sampleTemplateConfigurationDisplayElementSymbol)
		{
			DbCommand insertCommand = db.GetStoredProcCommand(@"InsertSampleTemplateConfigurationDisplayElementSymbol");
			// Each nullable column takes one of two branches. With no value, the parameter is
			// added without a value so that it still exists for the procedure; otherwise the value
			// is attached.
			if (sampleTemplateConfigurationDisplayElementSymbol.SampleTemplateConfigurationDisplayID == null)
			{
				db.AddInParameter(insertCommand, "sampleTemplateConfigurationDisplayID", DbType.Int64);
			}
			else
			{
				db.AddInParameter(insertCommand, "sampleTemplateConfigurationDisplayID", DbType.Int64, sampleTemplateConfigurationDisplayElementSymbol.SampleTemplateConfigurationDisplayID);
			}
			if (sampleTemplateConfigurationDisplayElementSymbol.ElementSymbol == null)
			{
				db.AddInParameter(insertCommand, "elementSymbol", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "elementSymbol", DbType.String, sampleTemplateConfigurationDisplayElementSymbol.ElementSymbol);
			}
			if (sampleTemplateConfigurationDisplayElementSymbol.Caption == null)
			{
				db.AddInParameter(insertCommand, "caption", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "caption", DbType.String, sampleTemplateConfigurationDisplayElementSymbol.Caption);
			}
			if (sampleTemplateConfigurationDisplayElementSymbol.Sequence == null)
			{
				db.AddInParameter(insertCommand, "sequence", DbType.Int32);
			}
			else
			{
				db.AddInParameter(insertCommand, "sequence", DbType.Int32, sampleTemplateConfigurationDisplayElementSymbol.Sequence);
			}
			if (sampleTemplateConfigurationDisplayElementSymbol.LocationID == null)
			{
				db.AddInParameter(insertCommand, "locationID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(insertCommand, "locationID", DbType.Int32, sampleTemplateConfigurationDisplayElementSymbol.LocationID);
			}
			if (sampleTemplateConfigurationDisplayElementSymbol.Flags == null)
			{
				db.AddInParameter(insertCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(insertCommand, "flags", DbType.Int32, sampleTemplateConfigurationDisplayElementSymbol.Flags);
			}
			// Active is added with its value directly, without the null branch the other columns
			// use.
			db.AddInParameter(insertCommand, "active", DbType.Boolean, sampleTemplateConfigurationDisplayElementSymbol.Active);
			if (sampleTemplateConfigurationDisplayElementSymbol.LastUpdatedBy == null)
			{
				db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, sampleTemplateConfigurationDisplayElementSymbol.LastUpdatedBy);
			}
			if (sampleTemplateConfigurationDisplayElementSymbol.LastUpdatedOn == null)
			{
				db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, sampleTemplateConfigurationDisplayElementSymbol.LastUpdatedOn);
			}
			if (sampleTemplateConfigurationDisplayElementSymbol.CreatedBy == null)
			{
				db.AddInParameter(insertCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand, "createdBy", DbType.String, sampleTemplateConfigurationDisplayElementSymbol.CreatedBy);
			}
			if (sampleTemplateConfigurationDisplayElementSymbol.CreatedOn == null)
			{
				db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, sampleTemplateConfigurationDisplayElementSymbol.CreatedOn);
			}
			// A size of 4 is the byte width of an Int32 output value.
			db.AddOutParameter(insertCommand, "sampleTemplateConfigurationDisplayElementSymbolID", DbType.Int32, 4);
			return insertCommand;
		}

		/// <summary>
		/// Must run after the command has executed, because only then does the output parameter
		/// hold the generated identifier. The value is cast to int and written onto the entity
		/// passed in.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, BusinessEntities.SampleTemplateConfigurationDisplayElementSymbol sampleTemplateConfigurationDisplayElementSymbol)
		{
			int sampleTemplateConfigurationDisplayElementSymbolID = (int) db.GetParameterValue(command, @"SampleTemplateConfigurationDisplayElementSymbolID");
			sampleTemplateConfigurationDisplayElementSymbol.SampleTemplateConfigurationDisplayElementSymbolID = sampleTemplateConfigurationDisplayElementSymbolID;

		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Covers the twelve names used above, including the output parameter, matched
			// case-sensitively; any other spelling reaches the throw below.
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
			// An unknown name raises an argument exception carrying that name.
			throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
