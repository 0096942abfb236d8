namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;


    /// <summary>
	/// Implements the <see cref="ISelectionFactory<TDataEntityKey>"/> interface in order to perform a query
	/// operation against the data tier.
	/// </summary>
    sealed class GetChartDataByChartDataIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<GetChartDataByChartDataID> Members

		/// <summary>
		/// Constructs the <see cref="DbCommand"/> that represents a call to the
		/// GetChartDataByChartDataID stored procedure.
		/// </summary>
		/// <param name="db">A valid <see cref="Database"/> object that will be used to construct the
		/// command object.</param>
		/// <returns>A configured <see cref="DbCommand"/> object.</returns>

                
        
        public DbCommand ConstructSelectCommand(Database db, long ChartDataID)
        {
			// The stored procedure name must match the database exactly; a wrong name fails only
			// when the command runs.
			DbCommand command = db.GetStoredProcCommand("GetChartDataByChartDataID");

			// The parameter name "ChartDataID" must match both the procedure's parameter and the
			// case in the mapper below.
			db.AddInParameter(command, "ChartDataID", DbType.Int64, ChartDataID);
			return command;
        }
        

		#endregion
        #region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps a stored procedure parameter to a business entity property.
		/// </summary>
		/// <param name="dbParameter">The stored procedure parameter to map.</param>
		/// <returns>The matching business entity property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the names this command adds are mapped; any other name is an error, not a
			// pass-through.
			switch(dbParameter)
			{

                
				case "ChartDataID":
					return "ChartDataID";


				default:
					// The unknown parameter name is passed as the exception's paramName so the
					// caller can see which name failed.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
