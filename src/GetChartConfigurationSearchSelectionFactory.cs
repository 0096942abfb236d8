/*
 * Builds the command for the paged, filtered ChartConfiguration search from a
 * GetChartConfigurationSearchIdentity, which the repository's GetChartConfigurationSearch fills
 * from its twenty arguments. Every identity property becomes one PascalCase parameter, and the
 * rows come back through GetChartConfigurationSearchFactory. When the search raises a
 * SqlException, the repository uses this instance as the mapper, so each parameter name below
 * needs a matching case in MapDbParameterToBusinessEntityProperty.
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
	/// Factory that provides the database command and Select 
	/// member function for performing selects on a database.
	/// </summary>
	internal sealed class GetChartConfigurationSearchSelectionFactory : ISelectionFactory<GetChartConfigurationSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<GetChartConfigurationSearchIdentity> Members

		/// <summary>
		/// Constructs the Select command.
		/// </summary>
		/// <param name='db'>
		/// Database object.
		/// </param>
		/// <param name='getChartConfigurationSearchIdentity'>
		/// The Identity of the search object.
		/// </param>
		/// <returns>
		/// Database command object.
		/// </returns>
		public DbCommand ConstructSelectCommand(Database db, GetChartConfigurationSearchIdentity getChartConfigurationSearchIdentity) { 
			{
				// Only the procedure name is set here; the procedure must accept exactly the
				// twenty parameter names added below.
				DbCommand dbCommand = db.GetStoredProcCommand("GetChartConfigurationSearch");
					
					// Unlike the update factory, there is no null branch here. A null nullable
					// filter boxes to a null reference and is passed as the value argument.
					db.AddInParameter(dbCommand, "ChartConfigurationID", DbType.Int64, getChartConfigurationSearchIdentity.ChartConfigurationID);

					db.AddInParameter(dbCommand, "Name", DbType.String, getChartConfigurationSearchIdentity.Name);

					db.AddInParameter(dbCommand, "Description", DbType.String, getChartConfigurationSearchIdentity.Description);

					db.AddInParameter(dbCommand, "InstrumentID", DbType.Int32, getChartConfigurationSearchIdentity.InstrumentID);

					db.AddInParameter(dbCommand, "SchemeID", DbType.Int32, getChartConfigurationSearchIdentity.SchemeID);

					db.AddInParameter(dbCommand, "Owners", DbType.String, getChartConfigurationSearchIdentity.Owners);

					db.AddInParameter(dbCommand, "StatusID", DbType.Int32, getChartConfigurationSearchIdentity.StatusID);

					db.AddInParameter(dbCommand, "StandardID", DbType.Int32, getChartConfigurationSearchIdentity.StandardID);

					db.AddInParameter(dbCommand, "StandardSetID", DbType.Int32, getChartConfigurationSearchIdentity.StandardSetID);

					db.AddInParameter(dbCommand, "ChartValue", DbType.String, getChartConfigurationSearchIdentity.ChartValue);

					// StandardName and DigestCode are filters with no column read back by the
					// search factory. They reach the procedure and are not mapped into the entity.
					db.AddInParameter(dbCommand, "StandardName", DbType.String, getChartConfigurationSearchIdentity.StandardName);

					db.AddInParameter(dbCommand, "ChartTypeID", DbType.Int32, getChartConfigurationSearchIdentity.ChartTypeID);

					db.AddInParameter(dbCommand, "ControlStrategyID", DbType.Int32, getChartConfigurationSearchIdentity.ControlStrategyID);

					// Int16 here matches the short type of DivisionID in the identity.
					db.AddInParameter(dbCommand, "DivisionID", DbType.Int16, getChartConfigurationSearchIdentity.DivisionID);

					db.AddInParameter(dbCommand, "LocationID", DbType.Int32, getChartConfigurationSearchIdentity.LocationID);

					db.AddInParameter(dbCommand, "Active", DbType.Boolean, getChartConfigurationSearchIdentity.Active);

					db.AddInParameter(dbCommand, "DigestCode", DbType.String, getChartConfigurationSearchIdentity.DigestCode);

					// Paging values go through unchecked. For example, page 3 with size 20 reaches
					// the procedure as 3 and 20, and a null page or size arrives as a null value.
					db.AddInParameter(dbCommand, "CurrentPage", DbType.Int32, getChartConfigurationSearchIdentity.CurrentPage);

					db.AddInParameter(dbCommand, "PageSize", DbType.Int32, getChartConfigurationSearchIdentity.PageSize);

					// SortBy is sent as a parameter value, not joined into command text, so what
					// it may contain is decided inside the procedure.
					db.AddInParameter(dbCommand, "SortBy", DbType.String, getChartConfigurationSearchIdentity.SortBy);

				return dbCommand; 
			}
		}

		/// <summary>
		/// Utility method that maps the parameter names from the Search page to 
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
			// HandleSqlException calls this with the text before the first colon of a validation
			// error. Example: "PageSize:Invalid" maps to "PageSize", and a
			// RepositoryValidationException is raised for that name with the text "Invalid". Cases
			// are case-sensitive and follow the PascalCase parameter names above, not the
			// camelCase names of the update factory.
			switch (dbParameter)
			{
					case "ChartConfigurationID":
					return "ChartConfigurationID";

					case "Name":
					return "Name";

					case "Description":
					return "Description";

					case "InstrumentID":
					return "InstrumentID";

					case "SchemeID":
					return "SchemeID";

					case "Owners":
					return "Owners";

					case "StatusID":
					return "StatusID";

					case "StandardID":
					return "StandardID";

					case "StandardSetID":
					return "StandardSetID";

					case "ChartValue":
					return "ChartValue";

					case "StandardName":
					return "StandardName";

					case "ChartTypeID":
					return "ChartTypeID";

					case "ControlStrategyID":
					return "ControlStrategyID";

					case "DivisionID":
					return "DivisionID";

					case "LocationID":
					return "LocationID";

					case "Active":
					return "Active";

					case "DigestCode":
					return "DigestCode";

					case "CurrentPage":
					return "CurrentPage";

					case "PageSize":
					return "PageSize";

					case "SortBy":
					return "SortBy";

				// An unmatched name, such as "pageSize", throws ArgumentException carrying that
				// name. This escapes from HandleSqlException in place of the validation exception.
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
						DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
