using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Serves as an IDeleteFactory for StatusType.
	/// </summary>
	internal sealed class StatusTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructs the DbCommand for deleting stored StatusType entity data.
		/// </summary>
		/// <param name="db">The supplied database connection to use to construct the DbCommand.</param>
		/// <param name="statusTypeID">The ID of the StatusType entity to delete.</param>
		/// <returns>A DbCommand.</returns>
		public DbCommand ConstructDeleteCommand(Database db, int statusTypeID)
		{
			// Deletes by ID only.
			DbCommand deleteCommand = db.GetStoredProcCommand("DeleteStatusType");

			db.AddInParameter(deleteCommand, "statusTypeID", DbType.Int32, statusTypeID);

			return deleteCommand;
		}

		/// <summary>
		/// Maps a database parameter name to a StatusType entity property.
		/// </summary>
		/// <param name="dbParameter">The database parameter name.</param>
		/// <returns>A string that is the name of a StatusType entity property.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// statusTypeID is the only parameter this command sends, so any other name throws.
			switch (dbParameter)
			{
				case "statusTypeID": return "statusTypeID";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
