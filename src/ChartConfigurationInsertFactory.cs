/*
 * Turns a ChartConfiguration entity into an InsertChartConfiguration stored-procedure command,
 * then copies the key the database produced back into the entity. The caller builds the command
 * with ConstructInsertCommand, executes it against the same Database, and passes that same command
 * to SetNewID, which reads the output parameter. Calling SetNewID before execution fails at its
 * cast, because the output parameter does not hold an Int64 yet.
 * MapDbParameterToBusinessEntityProperty translates each camel-case parameter name used here into
 * the matching entity property name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// The class has no fields, so both methods work only on their arguments and one instance can
	/// serve any number of inserts.
	/// </summary>
	internal sealed class ChartConfigurationInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ChartConfiguration>
    {
		/// <summary>
		/// Adds 21 input parameters, then the output key. All 22 names have a case in
		/// MapDbParameterToBusinessEntityProperty, so a parameter added here without a case there
		/// will fail to map.
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, ChartConfiguration chartConfiguration)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("InsertChartConfiguration");
			
			// Every property follows the same pattern. A null value uses the AddInParameter
			// overload that takes no value, and a non-null value is passed as the parameter value.
			// Both paths add the parameter, so the command always carries all 21 input names
			// whatever the entity holds.
			if(chartConfiguration.Name == null)
			{
				db.AddInParameter(dbCommand, "name", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "name", System.Data.DbType.String, chartConfiguration.Name);
			}
			
			if(chartConfiguration.Description == null)
			{
				db.AddInParameter(dbCommand, "description", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "description", System.Data.DbType.String, chartConfiguration.Description);
			}
			
			if(chartConfiguration.InstrumentID == null)
			{
				db.AddInParameter(dbCommand, "instrumentID", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "instrumentID", System.Data.DbType.Int32, chartConfiguration.InstrumentID);
			}
			
			if(chartConfiguration.SchemeID == null)
			{
				db.AddInParameter(dbCommand, "schemeID", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "schemeID", System.Data.DbType.Int32, chartConfiguration.SchemeID);
			}
			
			if(chartConfiguration.Owners == null)
			{
				db.AddInParameter(dbCommand, "owners", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "owners", System.Data.DbType.String, chartConfiguration.Owners);
			}
			
			if(chartConfiguration.StatusID == null)
			{
				db.AddInParameter(dbCommand, "statusID", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "statusID", System.Data.DbType.Int32, chartConfiguration.StatusID);
			}
			
			if(chartConfiguration.StandardID == null)
			{
				db.AddInParameter(dbCommand, "standardID", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "standardID", System.Data.DbType.Int32, chartConfiguration.StandardID);
			}
			
			if(chartConfiguration.StandardSetID == null)
			{
				db.AddInParameter(dbCommand, "standardSetID", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "standardSetID", System.Data.DbType.Int32, chartConfiguration.StandardSetID);
			}
			
			if(chartConfiguration.ChartValue == null)
			{
				db.AddInParameter(dbCommand, "chartValue", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "chartValue", System.Data.DbType.String, chartConfiguration.ChartValue);
			}
			
			if(chartConfiguration.AlphaTCritical == null)
			{
				db.AddInParameter(dbCommand, "alphaTCritical", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "alphaTCritical", System.Data.DbType.String, chartConfiguration.AlphaTCritical);
			}
			
			if(chartConfiguration.AlphaFCritical == null)
			{
				db.AddInParameter(dbCommand, "alphaFCritical", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "alphaFCritical", System.Data.DbType.String, chartConfiguration.AlphaFCritical);
			}
			
			if(chartConfiguration.ChartTypeID == null)
			{
				db.AddInParameter(dbCommand, "chartTypeID", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "chartTypeID", System.Data.DbType.Int32, chartConfiguration.ChartTypeID);
			}
			
			if(chartConfiguration.ControlStrategyID == null)
			{
				db.AddInParameter(dbCommand, "controlStrategyID", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "controlStrategyID", System.Data.DbType.Int32, chartConfiguration.ControlStrategyID);
			}
			
			// divisionID is the only parameter typed DbType.Int16; instrumentID, schemeID and the
			// other ID parameters go out as Int32.
			if(chartConfiguration.DivisionID == null)
			{
				db.AddInParameter(dbCommand, "divisionID", System.Data.DbType.Int16);
			}
			else
			{
				db.AddInParameter(dbCommand, "divisionID", System.Data.DbType.Int16, chartConfiguration.DivisionID);
			}
			
			if(chartConfiguration.LocationID == null)
			{
				db.AddInParameter(dbCommand, "locationID", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "locationID", System.Data.DbType.Int32, chartConfiguration.LocationID);
			}
			
			if(chartConfiguration.Active == null)
			{
				db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean, chartConfiguration.Active);
			}
			
			if(chartConfiguration.Flags == null)
			{
				db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, chartConfiguration.Flags);
			}
			
			if(chartConfiguration.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, chartConfiguration.LastUpdatedBy);
			}
			
			// The audit fields are taken from the entity as given. Nothing here fills in the
			// current time or user when they are null.
			if(chartConfiguration.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, chartConfiguration.LastUpdatedOn);
			}
			
			if(chartConfiguration.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, chartConfiguration.CreatedBy);
			}
			
			if(chartConfiguration.CreatedOn == null)
			{
				db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, chartConfiguration.CreatedOn);
			}
			
			// Declared with size 8, the byte width of an Int64. SetNewID reads the generated key
			// from this parameter after the command has run.
			db.AddOutParameter(dbCommand, "chartConfigurationID", System.Data.DbType.Int64, 8);

			return dbCommand; 
		}

		/// <summary>
		/// Must run after the command returned by ConstructInsertCommand has executed. It
		/// overwrites the entity's ChartConfigurationID with the output value and returns nothing.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, ChartConfiguration chartConfiguration)
		{
			// The unboxing cast requires an Int64. A null or DBNull value makes it throw, rather
			// than leaving the entity unchanged.
			Int64 chartConfigurationID = (Int64)db.GetParameterValue(command, "ChartConfigurationID");
			chartConfiguration.ChartConfigurationID = chartConfigurationID;

		}

		/// <summary>
		/// Maps each parameter name this factory uses, including the output key, to its
		/// ChartConfiguration property. The match is exact and case-sensitive, as C# string
		/// switches are.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "chartConfigurationID":
					return "ChartConfigurationID";
				case "name":
					return "Name";
				case "description":
					return "Description";
				case "instrumentID":
					return "InstrumentID";
				case "schemeID":
					return "SchemeID";
				case "owners":
					return "Owners";
				case "statusID":
					return "StatusID";
				case "standardID":
					return "StandardID";
				case "standardSetID":
					return "StandardSetID";
				case "chartValue":
					return "ChartValue";
				case "alphaTCritical":
					return "AlphaTCritical";
				case "alphaFCritical":
					return "AlphaFCritical";
				case "chartTypeID":
					return "ChartTypeID";
				case "controlStrategyID":
					return "ControlStrategyID";
				case "divisionID":
					return "DivisionID";
				case "locationID":
					return "LocationID";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				default:
					// An unknown name throws ArgumentException with the resource message, and the
					// name is given as ParamName.
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
