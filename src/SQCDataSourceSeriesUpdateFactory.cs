/*
 * Builds the UpdateSQCDataSourceSeries stored procedure call from a SQCDataSourceSeries and maps
 * the procedure's parameter names back to entity property names. The series repository uses this
 * mapper when the procedure raises a validation error. It splits the first error message at
 * colons, maps the first part and reports the second.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

// DataAccess
// BraveNor.LIMS.DAL.DataAccess
// SQCDataSourceSeriesUpdateFactory
namespace BraveNor.LIMS.DAL.DataAccess
{
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using BraveNor.LIMS.DAL.BusinessEntities;

	internal class SQCDataSourceSeriesUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SQCDataSourceSeries>
	{
		public SQCDataSourceSeriesUpdateFactory() { }

		public DbCommand ConstructUpdateCommand(Database db, SQCDataSourceSeries sQCDataSourceSeries)
		{
			DbCommand cmd = db.GetStoredProcCommand("UpdateSQCDataSourceSeries");

			// The key always goes in with its value, since it selects the row to update. Unlike
			// the other fields, it has no branch for a missing value.
			db.AddInParameter(cmd, "sQCDataSourceSeriesID", DbType.Int32, sQCDataSourceSeries.SQCDataSourceSeriesID);
			// Every other field sends a parameter without a value when the property is null or has
			// no value, so all ten inputs are present on every call.
			if (!sQCDataSourceSeries.SQCDataSourceID.HasValue)
				db.AddInParameter(cmd, "sQCDataSourceID", DbType.Int32);
			else db.AddInParameter(cmd, "sQCDataSourceID", DbType.Int32, sQCDataSourceSeries.SQCDataSourceID);
			if (sQCDataSourceSeries.Name == null)
				db.AddInParameter(cmd, "name", DbType.String);
			else db.AddInParameter(cmd, "name", DbType.String, sQCDataSourceSeries.Name);
			if (!sQCDataSourceSeries.DataPointTypeID.HasValue)
				db.AddInParameter(cmd, "dataPointTypeID", DbType.Int32);
			else db.AddInParameter(cmd, "dataPointTypeID", DbType.Int32, sQCDataSourceSeries.DataPointTypeID);
			if (sQCDataSourceSeries.ColumnName == null)
				db.AddInParameter(cmd, "columnName", DbType.String);
			else db.AddInParameter(cmd, "columnName", DbType.String, sQCDataSourceSeries.ColumnName);
			if (!sQCDataSourceSeries.Flags.HasValue)
				db.AddInParameter(cmd, "flags", DbType.Int32);
			else db.AddInParameter(cmd, "flags", DbType.Int32, sQCDataSourceSeries.Flags);
			if (!sQCDataSourceSeries.CreatedOn.HasValue)
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);
			else db.AddInParameter(cmd, "createdOn", DbType.DateTime, sQCDataSourceSeries.CreatedOn);
			if (sQCDataSourceSeries.CreatedBy == null)
				db.AddInParameter(cmd, "createdBy", DbType.String);
			else db.AddInParameter(cmd, "createdBy", DbType.String, sQCDataSourceSeries.CreatedBy);
			if (!sQCDataSourceSeries.LastUpdatedOn.HasValue)
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
			else db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, sQCDataSourceSeries.LastUpdatedOn);
			if (sQCDataSourceSeries.LastUpdatedBy == null)
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
			else db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, sQCDataSourceSeries.LastUpdatedBy);

			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// For example, a validation message of name:required splits into name and required.
			// Here name maps to Name, and the repository throws a RepositoryValidationException
			// built from Name and required. A name not listed throws ArgumentException instead of
			// that validation exception.
			switch (dbParameter)
			{
				case "sQCDataSourceSeriesID":
					{
						return "SQCDataSourceSeriesID";
					}
				case "sQCDataSourceID":
					{
						return "SQCDataSourceID";
					}
				case "name":
					{
						return "Name";
					}
				case "dataPointTypeID":
					{
						return "DataPointTypeID";
					}
				case "columnName":
					{
						return "ColumnName";
					}
				case "flags":
					{
						return "Flags";
					}
				case "createdOn":
					{
						return "CreatedOn";
					}
				case "createdBy":
					{
						return "CreatedBy";
					}
				case "lastUpdatedOn":
					{
						return "LastUpdatedOn";
					}
				case "lastUpdatedBy":
					{
						return "LastUpdatedBy";
					}
				default:
					{
						throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
					}
			}
		}
	}
}
