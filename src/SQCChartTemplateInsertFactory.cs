/*
 * Builds the InsertSQCChartTemplate stored procedure command from a SQCChartTemplate, then writes
 * the new key back onto the entity. ConstructInsertCommand adds one input parameter for each
 * writable property and one Int16 output parameter for the generated ID. SetNewID has to run after
 * that command has executed, because only then does the output parameter carry a value.
 * MapDbParameterToBusinessEntityProperty turns the procedure's camel-case parameter names into
 * property names, so SQCChartTemplateRepository can report a validation error against the right
 * property.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Supplies a method that constructs an insert statement for a SQCChartTemplate.
	/// </summary>
	sealed class SQCChartTemplateInsertFactory : IDbToBusinessEntityNameMapper , IInsertFactory<SQCChartTemplate>
	{
		public DbCommand ConstructInsertCommand(Database db , SQCChartTemplate sQCChartTemplate)
		{
			DbCommand dbCommand = db.GetStoredProcCommand( "InsertSQCChartTemplate" );
			// Every property follows the same pattern: a null reference or an empty nullable adds
			// the parameter with its type but no value, and otherwise the value is attached.
			if (sQCChartTemplate.Name == null)
			{
				db.AddInParameter( dbCommand , "name" , DbType.String);
			}
			else
			{
				db.AddInParameter( dbCommand , "name" , DbType.String, sQCChartTemplate.Name);
			}
			if (!sQCChartTemplate.SQCChartTypeID.HasValue)
			{
				db.AddInParameter( dbCommand , "sQCChartTypeID" , DbType.Int32);
			}
			else
			{
				db.AddInParameter( dbCommand , "sQCChartTypeID" , DbType.Int32, sQCChartTemplate.SQCChartTypeID);
			}
			if (!sQCChartTemplate.Sequence.HasValue)
			{
				db.AddInParameter( dbCommand , "sequence" , DbType.Int32);
			}
			else
			{
				db.AddInParameter( dbCommand , "sequence" , DbType.Int32, sQCChartTemplate.Sequence);
			}
			if (!sQCChartTemplate.SQCDataSourceID.HasValue)
			{
				db.AddInParameter( dbCommand , "sQCDataSourceID" , DbType.Int32);
			}
			else
			{
				db.AddInParameter( dbCommand , "sQCDataSourceID" , DbType.Int32, sQCChartTemplate.SQCDataSourceID);
			}
			if (!sQCChartTemplate.LocationID.HasValue)
			{
				db.AddInParameter( dbCommand , "locationID" , DbType.Int32);
			}
			else
			{
				db.AddInParameter( dbCommand , "locationID" , DbType.Int32, sQCChartTemplate.LocationID);
			}
			if (!sQCChartTemplate.DivisionID.HasValue)
			{
				// DivisionID goes out as DbType.Int16, unlike the Int32 ID parameters around it.
				db.AddInParameter( dbCommand , "divisionID" , DbType.Int16);
			}
			else
			{
				db.AddInParameter( dbCommand , "divisionID" , DbType.Int16, sQCChartTemplate.DivisionID);
			}
			if (!sQCChartTemplate.Active.HasValue)
			{
				db.AddInParameter( dbCommand , "active" , DbType.Boolean);
			}
			else
			{
				db.AddInParameter( dbCommand , "active" , DbType.Boolean, sQCChartTemplate.Active);
			}
			if (!sQCChartTemplate.Flags.HasValue)
			{
				db.AddInParameter( dbCommand , "flags" , DbType.Int32);
			}
			else
			{
				db.AddInParameter( dbCommand , "flags" , DbType.Int32, sQCChartTemplate.Flags);
			}
			if (!sQCChartTemplate.CreatedOn.HasValue)
			{
				db.AddInParameter( dbCommand , "createdOn" , DbType.DateTime);
			}
			else
			{
				db.AddInParameter( dbCommand , "createdOn" , DbType.DateTime, sQCChartTemplate.CreatedOn);
			}
			if (sQCChartTemplate.CreatedBy == null)
			{
				db.AddInParameter( dbCommand , "createdBy" , DbType.String);
			}
			else
			{
				db.AddInParameter( dbCommand , "createdBy" , DbType.String, sQCChartTemplate.CreatedBy);
			}
			if (!sQCChartTemplate.LastUpdatedOn.HasValue)
			{
				db.AddInParameter( dbCommand , "lastUpdatedOn" , DbType.DateTime);
			}
			else
			{
				db.AddInParameter( dbCommand , "lastUpdatedOn" , DbType.DateTime, sQCChartTemplate.LastUpdatedOn);
			}
			if (sQCChartTemplate.LastUpdatedBy == null)
			{
				db.AddInParameter( dbCommand , "lastUpdatedBy" , DbType.String);
			}
			else
			{
				db.AddInParameter( dbCommand , "lastUpdatedBy" , DbType.String, sQCChartTemplate.LastUpdatedBy);
			}
			// The generated key comes back through this output parameter, and size 2 is the byte
			// width of Int16. The ID is not sent as an input, so any value already on the entity
			// is not passed in.
			db.AddOutParameter( dbCommand , "sQCChartTemplateID" , DbType.Int16 , 2);
			return dbCommand;
		}

		/// <summary>
		/// Call only after the insert command has run. The unboxing cast needs a boxed Int16, so a
		/// DBNull or any other type in the parameter throws InvalidCastException.
		/// </summary>
		public void SetNewID(Database db , DbCommand command , SQCChartTemplate sQCChartTemplate)
		{
            Int16 iDValue = (Int16)db.GetParameterValue( command , "SQCChartTemplateID" );
            sQCChartTemplate.SQCChartTemplateID = iDValue;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The cases cover the output ID plus the twelve inputs, so a validation message naming
			// any of them maps to its property; an unknown name throws ArgumentException.
			switch (dbParameter)
			{
				case "sQCChartTemplateID":
					return "SQCChartTemplateID";
				case "name":
					return "Name";
				case "sQCChartTypeID":
					return "SQCChartTypeID";
				case "sequence":
					return "Sequence";
				case "sQCDataSourceID":
					return "SQCDataSourceID";
				case "locationID":
					return "LocationID";
				case "divisionID":
					return "DivisionID";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
