using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Serves as an ISelectionFactory object for StatusType.
	/// </summary>
    internal sealed class GetStatusTypeByStatusTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
		/// Constructs the DbCommand for selecting stored entity data.
		/// </summary>
		/// <param name="db">The supplied database connection to use to construct the DbCommand.</param>
		/// <param name="statusTypeID">The supplied status type ID.</param>
		/// <returns>A DbCommand.</returns>
		public DbCommand ConstructSelectCommand(Database db, int statusTypeID) {
			DbCommand getStatusTypeByStatusTypeIDCommand = db.GetStoredProcCommand("GetStatusTypeByStatusTypeID");
			db.AddInParameter(getStatusTypeByStatusTypeIDCommand, "statusTypeID", System.Data.DbType.Int32, statusTypeID);

			return getStatusTypeByStatusTypeIDCommand;
		}
		
		/// <summary>
		/// Maps a database parameter entity to a StatusType entity.
		/// </summary>
		/// <param name="dbParameter">The supplied database parameter entity.</param>
		/// <returns>A string that is the name of a StatusType.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only statusTypeID is recognised. Any other name throws ArgumentException.
			switch(dbParameter) {
				case "statusTypeID": return "statusTypeID";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
