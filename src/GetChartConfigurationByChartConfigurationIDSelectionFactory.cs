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
	internal sealed class GetChartConfigurationByChartConfigurationIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<long> Members

		/// <summary>
		/// Constructs the Select command.
		/// </summary>
		/// <param name='db'>
		/// Database object.
		/// </param>
		/// <param name='ChartConfigurationID'>
		/// The chartConfiguration Id.
		/// </param>
		/// <returns>
		/// Database command object.
		/// </returns>
		public DbCommand ConstructSelectCommand(Database db, long ChartConfigurationID) { 
			{
				DbCommand dbCommand = db.GetStoredProcCommand("GetChartConfigurationByChartConfigurationID");

					// The parameter name uses a capital first letter, unlike the update
					// procedure's "chartConfigurationID", and the mapper below matches that
					// spelling.
					db.AddInParameter(dbCommand, "ChartConfigurationID", DbType.Int64, ChartConfigurationID);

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
			// Only the single input parameter maps; any other name throws.
			switch (dbParameter)
			{
					case "ChartConfigurationID":
					return "ChartConfigurationID";

				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
						DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
