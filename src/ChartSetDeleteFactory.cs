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
	/// Implements the <see cref="IDeleteFactory<TDataEntityKey>"/> interface in order to perform a delete
	/// operation against the data tier.
	/// </summary>
    sealed class ChartSetDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory<ChartSet> Members

		/// <summary>
		/// Constructs the <see cref="DbCommand"/> that represents a call to the
		/// DeleteChartSet stored procedure.
		/// </summary>
		/// <param name="db">A valid <see cref="Database"/> object that will be used to construct the
		/// command object.</param>
		/// <returns>A configured <see cref="DbCommand"/> object.</returns>

                
        
        public DbCommand ConstructDeleteCommand(Database db, long ChartSetID)
        {
			// The procedure name must match the database exactly; what the delete removes is
			// decided by the procedure.
			DbCommand command = db.GetStoredProcCommand("DeleteChartSet");

			// Only the ChartSetID key is sent; no row version or other check goes with it.
			db.AddInParameter(command, "ChartSetID", DbType.Int64, ChartSetID);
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
			// Only "ChartSetID" is mapped; any other name throws.
			switch(dbParameter)
			{

                
				case "ChartSetID":
					return "ChartSetID";


				default:
					// The unknown name is passed as the exception's paramName.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
