using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Automatically generated class.
	/// </summary>
	internal sealed class GetChartDataPointsByChartDataPointIDsSelectionFactory :ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<string> Members

        /// <summary>
        /// Constructs the select command using the provided object and database instance.
        /// </summary>
        /// <param name="db">Database instance to be used when constructing the DbCommand</param>
        /// <param name="chartDataPointIDs">ChartDataPointIDs to be used when constructing the DbCommand</param>
        /// <returns>A DbCommand object</returns>
        public DbCommand ConstructSelectCommand(Database db, string chartDataPointIDs)
		{
			// All identifiers travel in one string parameter. Splitting and the expected separator
			// are handled by the stored procedure, not here.
			DbCommand dbCommand = 
                db.GetStoredProcCommand("GetManyChartDataPointsByChartDataPointIDs");
			// The parameter is named "ChartDataPointIDs" with a capital first letter, unlike the
			// update command. A null string is passed through as given.
			db.AddInParameter(dbCommand, "ChartDataPointIDs", DbType.String, chartDataPointIDs);
			return dbCommand;
		}

        /// <summary>
        /// Maps the Database parameter name to an entity property name.
        /// </summary>
        /// <param name="dbParameter">DB parameter name.</param>
        /// <returns>The corresponding entity property name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The parameter name "ChartDataPointIDs" and the singular "ChartDataPointID" are
            // accepted.
            switch (dbParameter)
            {
                case "ChartDataPointIDs":
                case "ChartDataPointID": return "ChartDataPointID";
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

		#endregion
	}
}
