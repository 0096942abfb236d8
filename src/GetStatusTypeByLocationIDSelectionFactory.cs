using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Serves as an ISelectionFactory object for StatusType.
	/// </summary>
    internal sealed class GetStatusTypeByLocationIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
		/// Constructs the DbCommand for selecting stored entity data.
		/// </summary>
		/// <param name="db">The supplied database connection to use to construct the DbCommand.</param>
		/// <param name="locationID">The supplied location ID.</param>
		/// <returns>A DbCommand.</returns>
		public DbCommand ConstructSelectCommand(Database db, int locationID) {
			DbCommand getStatusTypeByLocationIDCommand = db.GetStoredProcCommand("GetStatusTypeByLocationID");
			db.AddInParameter(getStatusTypeByLocationIDCommand, "locationID", DbType.Int32, locationID);

			return getStatusTypeByLocationIDCommand;
		}
		
		/// <summary>
		/// Maps a database parameter entity to a StatusType entity.
		/// </summary>
		/// <param name="dbParameter">The supplied database parameter entity.</param>
		/// <returns>A string that is the name of a StatusType.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Maps the only parameter name expected in an error. Any other name throws.
			switch(dbParameter) {
				case "locationID": return "locationID";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
