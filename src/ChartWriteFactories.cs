/*
 * Builds the stored-procedure commands that delete, insert and update charts. Each factory also
 * acts as the name mapper that ChartRepository.HandleSqlException uses to turn a parameter name in
 * a validation error into a Chart property name. Insert and update add one input per Chart column,
 * passing the value when the property is non-null and otherwise adding the typed parameter with no
 * value. Insert also declares a 64-bit chartID output, which SetNewID reads back onto the chart
 * after the command has run, whereas update sends chartID as an input.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region DomainSpecific Class
	
	#region ChartDelete

	/// <summary>
	/// Deletes one chart by key through DeleteChart. The key is both the only parameter and the
	/// only name the mapper accepts.
	/// </summary>
	internal sealed class ChartDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructDeleteCommand(Database db, long ChartID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteChart");
			
			// The parameter is named ChartID with a capital C, unlike the camel-case names the
			// insert and update commands use.
			db.AddInParameter(dbCommand, "ChartID", DbType.Int64, ChartID);
			return dbCommand;
		}

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "ChartID")
			{
				return "ChartID";
			}
			else
			{
				// Any name other than ChartID throws ArgumentException, with the name as ParamName
				// and the formatted resource text as the message.
				throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
	#endregion

	#region ChartInsert

	internal sealed class ChartInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Chart>
	{
		#region IInsertFactory Members

		/// <summary>
		/// Adds fourteen typed inputs, one per column except the key, followed by the output key.
		/// The DbType of each input matches the getter the Chart factories use when reading the
		/// same column.
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, Chart chart)
		{
			DbCommand cmd;

			cmd = db.GetStoredProcCommand("InsertChart");

			// For a null property, the overload without a value is used, so the parameter is still
			// created with its type. As a result, the command always carries all fourteen inputs
			// whatever the chart holds.
			if (chart.ChartDataID != null)
				db.AddInParameter(cmd, "chartDataID", DbType.Int64, chart.ChartDataID);
			else
				db.AddInParameter(cmd, "chartDataID", DbType.Int64);

			if (chart.ChartSetID != null)
				db.AddInParameter(cmd, "chartSetID", DbType.Int64, chart.ChartSetID);
			else
				db.AddInParameter(cmd, "chartSetID", DbType.Int64);

			if (chart.Name != null)
				db.AddInParameter(cmd, "name", DbType.String, chart.Name);
			else
				db.AddInParameter(cmd, "name", DbType.String);

			if (chart.ChartTypeID != null)
				db.AddInParameter(cmd, "chartTypeID", DbType.Int32, chart.ChartTypeID);
			else
				db.AddInParameter(cmd, "chartTypeID", DbType.Int32);

			if (chart.Sequence != null)
				db.AddInParameter(cmd, "sequence", DbType.Int32, chart.Sequence);
			else
				db.AddInParameter(cmd, "sequence", DbType.Int32);

			if (chart.DivisionID != null)
				db.AddInParameter(cmd, "divisionID", DbType.Int16, chart.DivisionID);
			else
				db.AddInParameter(cmd, "divisionID", DbType.Int16);

			if (chart.LocationID != null)
				db.AddInParameter(cmd, "locationID", DbType.Int32, chart.LocationID);
			else
				db.AddInParameter(cmd, "locationID", DbType.Int32);

			if (chart.Active != null)
				db.AddInParameter(cmd, "active", DbType.Boolean, chart.Active);
			else
				db.AddInParameter(cmd, "active", DbType.Boolean);

			if (chart.Flags != null)
				db.AddInParameter(cmd, "flags", DbType.Int32, chart.Flags);
			else
				db.AddInParameter(cmd, "flags", DbType.Int32);

			// CreatedOn through LastUpdatedBy are taken from the chart as given, and this factory
			// sets no timestamps or user names of its own.
			if (chart.CreatedOn != null)
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, chart.CreatedOn);
			else
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);

			if (chart.CreatedBy != null)
				db.AddInParameter(cmd, "createdBy", DbType.String, chart.CreatedBy);
			else
				db.AddInParameter(cmd, "createdBy", DbType.String);

			if (chart.LastUpdatedOn != null)
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, chart.LastUpdatedOn);
			else
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);

			if (chart.LastUpdatedBy != null)
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, chart.LastUpdatedBy);
			else
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);

			if (chart.DataSourceID != null)
				db.AddInParameter(cmd, "dataSourceID", DbType.Int32, chart.DataSourceID);
			else
				db.AddInParameter(cmd, "dataSourceID", DbType.Int32);


			// Output parameter for the new key, sized 8 bytes for an Int64. Its value is filled in
			// only after the command executes.
			db.AddOutParameter(cmd, "chartID", DbType.Int64, 8);
			return cmd;
		}

		/// <summary>
		/// Must run after the insert command has executed. The value is unboxed directly to Int64,
		/// so a DBNull there throws InvalidCastException.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, Chart chart)
		{
			chart.ChartID = (Int64)db.GetParameterValue(command, "ChartID");
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps each parameter name to its Chart property, including chartID for the output key.
		/// Other names throw ArgumentException with the name as ParamName.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "chartID":
					return "ChartID";
				case "chartDataID":
					return "ChartDataID";
				case "chartSetID":
					return "ChartSetID";
				case "name":
					return "Name";
				case "chartTypeID":
					return "ChartTypeID";
				case "sequence":
					return "Sequence";
				case "divisionID":
					return "DivisionID";
				case "locationID":
					return "LocationID";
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
				case "dataSourceID":
					return "DataSourceID";
				default:
					throw new ArgumentException(
										String.Format(
											CultureInfo.CurrentCulture,
											GenericResources.InvalidParameterName),
										dbParameter);

			}
		}
		#endregion
	}

	#endregion

	#region ChartUpdate


	/// <summary>
	/// Builds the UpdateChart command for an existing chart, sending its key along with every
	/// column.
	/// </summary>
	internal class ChartUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Chart>
	{
		#region IUpdateFactory Members
		public DbCommand ConstructUpdateCommand(Database db, Chart chart)
		{
			DbCommand cmd;

			cmd = db.GetStoredProcCommand("UpdateChart");

			// chartID is added without a null check, unlike every other column, and no output
			// parameter is declared on this command.
			db.AddInParameter(cmd, "chartID", DbType.Int64, chart.ChartID);

			// Null handling matches the insert factory: when the property is null, the typed
			// parameter is added with no value.
			if (chart.ChartDataID != null)
				db.AddInParameter(cmd, "chartDataID", DbType.Int64, chart.ChartDataID);
			else
				db.AddInParameter(cmd, "chartDataID", DbType.Int64);

			if (chart.ChartSetID != null)
				db.AddInParameter(cmd, "chartSetID", DbType.Int64, chart.ChartSetID);
			else
				db.AddInParameter(cmd, "chartSetID", DbType.Int64);

			if (chart.Name != null)
				db.AddInParameter(cmd, "name", DbType.String, chart.Name);
			else
				db.AddInParameter(cmd, "name", DbType.String);

			if (chart.ChartTypeID != null)
				db.AddInParameter(cmd, "chartTypeID", DbType.Int32, chart.ChartTypeID);
			else
				db.AddInParameter(cmd, "chartTypeID", DbType.Int32);

			if (chart.Sequence != null)
				db.AddInParameter(cmd, "sequence", DbType.Int32, chart.Sequence);
			else
				db.AddInParameter(cmd, "sequence", DbType.Int32);

			if (chart.DivisionID != null)
				db.AddInParameter(cmd, "divisionID", DbType.Int16, chart.DivisionID);
			else
				db.AddInParameter(cmd, "divisionID", DbType.Int16);

			if (chart.LocationID != null)
				db.AddInParameter(cmd, "locationID", DbType.Int32, chart.LocationID);
			else
				db.AddInParameter(cmd, "locationID", DbType.Int32);

			if (chart.Active != null)
				db.AddInParameter(cmd, "active", DbType.Boolean, chart.Active);
			else
				db.AddInParameter(cmd, "active", DbType.Boolean);

			if (chart.Flags != null)
				db.AddInParameter(cmd, "flags", DbType.Int32, chart.Flags);
			else
				db.AddInParameter(cmd, "flags", DbType.Int32);

			if (chart.CreatedOn != null)
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, chart.CreatedOn);
			else
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);

			if (chart.CreatedBy != null)
				db.AddInParameter(cmd, "createdBy", DbType.String, chart.CreatedBy);
			else
				db.AddInParameter(cmd, "createdBy", DbType.String);

			if (chart.LastUpdatedOn != null)
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, chart.LastUpdatedOn);
			else
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);

			if (chart.LastUpdatedBy != null)
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, chart.LastUpdatedBy);
			else
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);

			if (chart.DataSourceID != null)
				db.AddInParameter(cmd, "dataSourceID", DbType.Int32, chart.DataSourceID);
			else
				db.AddInParameter(cmd, "dataSourceID", DbType.Int32);


			// Returns the command with fifteen inputs, the key plus the same fourteen columns the
			// insert factory sends.
			return cmd;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Uses the same table as the insert mapper. For example, a validation error naming
		/// "locationID" becomes a RepositoryValidationException for LocationID.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "chartID":
					return "ChartID";
				case "chartDataID":
					return "ChartDataID";
				case "chartSetID":
					return "ChartSetID";
				case "name":
					return "Name";
				case "chartTypeID":
					return "ChartTypeID";
				case "sequence":
					return "Sequence";
				case "divisionID":
					return "DivisionID";
				case "locationID":
					return "LocationID";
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
				case "dataSourceID":
					return "DataSourceID";
				default:
					throw new ArgumentException(
										String.Format(
											CultureInfo.CurrentCulture,
											GenericResources.InvalidParameterName),
										dbParameter);

			}
		}

		#endregion
	}
	#endregion
	#endregion
}
