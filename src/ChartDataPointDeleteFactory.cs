/*
 * Builds the command that deletes one chart data point by key through the DeleteChartDataPoint
 * stored procedure, and maps that procedure's single parameter name back to the entity property so
 * the repository can report database errors against it.
 */
using System;
using System.Globalization;
using System.Data.Common;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    //Delete Selection Factory
    internal sealed class ChartDataPointDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region [IDeleteSelectionFactory Members]
        //Construct Delete Command
        public DbCommand ConstructDeleteCommand(Database db, long ChartDataPointID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteChartDataPoint");

            db.AddInParameter(command, "ChartDataPointID", DbType.Int64, ChartDataPointID);
            
            
            return command;
        } //end ConstructDeleteCommand
        #endregion
        #region [IDbToBusinessEntityNameMapper Members]

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the key name is known, compared case-sensitively; any other name throws
            // ArgumentException with that name as the parameter name.
            if (dbParameter == "ChartDataPointID")
                return "ChartDataPointID";
            else
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);

        } //end MapDbParameterToBusinessEntityProperty
        #endregion
    } //end ChartDataPointDeleteFactory
}
