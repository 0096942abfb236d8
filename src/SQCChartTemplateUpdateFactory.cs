/*
 * Builds the UpdateSQCChartTemplate stored procedure command from a SQCChartTemplate and maps the
 * procedure's parameter names back to property names for validation errors. The parameter set is
 * the insert command's twelve inputs, with the key sent first as an Int16 input instead of being
 * read back as an output. SQCChartTemplateRepository.Save passes this factory to the inherited
 * Save and, when a SqlException occurs, to HandleSqlException as the mapper.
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
	/// Supplies a method that constructs an update statement for a SQCChartTemplate.
	/// </summary>
	class SQCChartTemplateUpdateFactory : IDbToBusinessEntityNameMapper , IUpdateFactory<SQCChartTemplate>
	{
		public DbCommand ConstructUpdateCommand(Database db , SQCChartTemplate sQCChartTemplate)
		{
			DbCommand dbCommand = db.GetStoredProcCommand( "UpdateSQCChartTemplate" );
			// Unlike the other properties, the key is added directly with no null branch, so it is
			// always given a value argument.
			db.AddInParameter( dbCommand , "sQCChartTemplateID" , DbType.Int16 , sQCChartTemplate.SQCChartTemplateID );
			// For Name and the remaining properties, an unset value adds a typed parameter without
			// a value and a set value is attached; names and order match the insert factory.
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
				// DivisionID goes out as DbType.Int16, while the other ID parameters here are
				// Int32.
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
			// The four audit values are taken from the entity like every other column; this method
			// does not fill them in itself.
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
			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The thirteen cases mirror the parameters added above, so keep both in step when
			// adding or renaming a parameter, or a validation error on it will throw
			// ArgumentException instead of naming the property.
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
