/*
 * Builds the stored-procedure command that writes every field of a ChartConfiguration back to the
 * database, and turns that procedure's parameter names back into entity property names. The
 * repository's Save hands this factory to the base Save, and if a SqlException escapes it passes
 * the same instance to HandleSqlException as the name mapper. One parameter is added per property,
 * each under a camelCase name, and those names must match the switch cases in
 * MapDbParameterToBusinessEntityProperty, or a validation error cannot be tied to its property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Factory that provides the database command and Update 
	/// member function for performing Updates on a <see cref="ChartConfiguration"/> entity.
	/// </summary>
	internal class ChartConfigurationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ChartConfiguration>
	{
		#region Public Methods

		/// <summary>
		/// Constructs the Update command.
		/// </summary>
		/// <param name='db'>
		/// Database object.
		/// </param>
		/// <param name='chartConfiguration'>
		/// The ChartConfiguration.
		/// </param>
		/// <returns>
		/// Database command object.
		/// </returns>
		public DbCommand ConstructUpdateCommand(Database db, ChartConfiguration chartConfiguration)
		{
			// Parameters are matched by name, not position. Adding a column means adding a
			// parameter here and a case with the same spelling in the mapper below.
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateChartConfiguration");

			// The key is the only parameter added without a null check, so the entity's value is
			// always passed for it.
			db.AddInParameter(dbCommand, "chartConfigurationID", DbType.Int64, chartConfiguration.ChartConfigurationID);

			// A null property uses the overload without a value argument. The parameter is
			// therefore still declared, and the procedure receives the same parameter list on
			// every call, while the else branch passes the real value. The same pattern repeats
			// for each field below.
			if (chartConfiguration.Name == null)
			{
				db.AddInParameter(dbCommand, "name", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "name", DbType.String, chartConfiguration.Name);
			}

			if (chartConfiguration.Description == null)
			{
				db.AddInParameter(dbCommand, "description", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "description", DbType.String, chartConfiguration.Description);
			}

			if (chartConfiguration.InstrumentID == null)
			{
				db.AddInParameter(dbCommand, "instrumentID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "instrumentID", DbType.Int32, chartConfiguration.InstrumentID);
			}

			if (chartConfiguration.SchemeID == null)
			{
				db.AddInParameter(dbCommand, "schemeID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "schemeID", DbType.Int32, chartConfiguration.SchemeID);
			}

			if (chartConfiguration.Owners == null)
			{
				db.AddInParameter(dbCommand, "owners", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "owners", DbType.String, chartConfiguration.Owners);
			}

			if (chartConfiguration.StatusID == null)
			{
				db.AddInParameter(dbCommand, "statusID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "statusID", DbType.Int32, chartConfiguration.StatusID);
			}

			if (chartConfiguration.StandardID == null)
			{
				db.AddInParameter(dbCommand, "standardID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "standardID", DbType.Int32, chartConfiguration.StandardID);
			}

			if (chartConfiguration.StandardSetID == null)
			{
				db.AddInParameter(dbCommand, "standardSetID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "standardSetID", DbType.Int32, chartConfiguration.StandardSetID);
			}

			if (chartConfiguration.ChartValue == null)
			{
				db.AddInParameter(dbCommand, "chartValue", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "chartValue", DbType.String, chartConfiguration.ChartValue);
			}

			// AlphaTCritical and AlphaFCritical go out as strings, matching the GetString reads in
			// the reader factories, so no numeric conversion happens on either side.
			if (chartConfiguration.AlphaTCritical == null)
			{
				db.AddInParameter(dbCommand, "alphaTCritical", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "alphaTCritical", DbType.String, chartConfiguration.AlphaTCritical);
			}

			if (chartConfiguration.AlphaFCritical == null)
			{
				db.AddInParameter(dbCommand, "alphaFCritical", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "alphaFCritical", DbType.String, chartConfiguration.AlphaFCritical);
			}

			if (chartConfiguration.ChartTypeID == null)
			{
				db.AddInParameter(dbCommand, "chartTypeID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "chartTypeID", DbType.Int32, chartConfiguration.ChartTypeID);
			}

			if (chartConfiguration.ControlStrategyID == null)
			{
				db.AddInParameter(dbCommand, "controlStrategyID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "controlStrategyID", DbType.Int32, chartConfiguration.ControlStrategyID);
			}

			// DivisionID is the one Int16 parameter here. This matches the short used for it in
			// the search identity and the GetInt16 read in the reader factories.
			if (chartConfiguration.DivisionID == null)
			{
				db.AddInParameter(dbCommand, "divisionID", DbType.Int16);
			}
			else
			{
				db.AddInParameter(dbCommand, "divisionID", DbType.Int16, chartConfiguration.DivisionID);
			}

			if (chartConfiguration.LocationID == null)
			{
				db.AddInParameter(dbCommand, "locationID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "locationID", DbType.Int32, chartConfiguration.LocationID);
			}

			if (chartConfiguration.Active == null)
			{
				db.AddInParameter(dbCommand, "active", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "active", DbType.Boolean, chartConfiguration.Active);
			}
			
			if (chartConfiguration.Flags == null)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32, chartConfiguration.Flags);
			}

			if (chartConfiguration.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, chartConfiguration.LastUpdatedBy);
			}

			// Timestamps are sent exactly as the entity holds them; no time is generated or
			// adjusted here.
			if (chartConfiguration.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, chartConfiguration.LastUpdatedOn);
			}

			// The creation fields are sent on update as well. An entity loaded through a reader
			// factory and saved unchanged passes back the values it was read with.
			if (chartConfiguration.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, chartConfiguration.CreatedBy);
			}

			if (chartConfiguration.CreatedOn == null)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, chartConfiguration.CreatedOn);
			}

			// The command is only built and returned, not executed.
			return dbCommand; 
		}

		/// <summary>
		/// Utility method that maps the parameter names from the database to 
		/// the property names in the business entity.
		/// </summary>
		/// <param name='dbParameter'>
		/// The database parameter.
		/// </param>
		/// <returns>
		/// Business entity property name.
		/// </returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// HandleSqlException calls this with the text before the first colon of the first SQL
			// error, when that error has number 50000 and the validation state. Example: the
			// message "name:Required" splits into "name" and "Required". This switch turns "name"
			// into "Name", and a RepositoryValidationException is raised for Name with the text
			// "Required". The match is case-sensitive, so "Name" would fall to the default.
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

				// A name without a case throws ArgumentException, with the unmatched name as the
				// exception's parameter name. That includes the PascalCase names the search
				// factory uses. Inside HandleSqlException this exception escapes in place of the
				// validation exception that would have been thrown.
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
							DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
