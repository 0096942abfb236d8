using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Serves as an IInsertFactory for StatusType.
	/// </summary>
	internal sealed class StatusTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<StatusType>
	{
		/// <summary>
		/// Constructs the DbCommand for inserting an entity.
		/// </summary>
		/// <param name="db">A Microsoft.Practices.EnterpriseLibrary.Data.Database object.</param>
		/// <param name="statusType">A supplied entity.</param>
		/// <returns>A DbCommand.</returns>
		public DbCommand ConstructInsertCommand(Database db, StatusType statusType)
		{
			// Null fields are declared without a value so that InsertStatusType always receives
			// every parameter.
			DbCommand insertCommand = db.GetStoredProcCommand("InsertStatusType");

			if (statusType.CreatedBy == null) db.AddInParameter(insertCommand, "createdBy", DbType.String);
			else db.AddInParameter(insertCommand, "createdBy", DbType.String, statusType.CreatedBy);

			if (statusType.CreatedOn == null) db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
			else db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, statusType.CreatedOn);

			if (statusType.Flags == null) db.AddInParameter(insertCommand, "flags", DbType.Int32);
			else db.AddInParameter(insertCommand, "flags", DbType.Int32, statusType.Flags);

			if (statusType.LastUpdatedBy == null) db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
			else db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, statusType.LastUpdatedBy);

			if (statusType.LastUpdatedOn == null) db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
			else db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, statusType.LastUpdatedOn);

			// LocationID is bound directly, with no null check.
			db.AddInParameter(insertCommand, "locationID", DbType.Int32, statusType.LocationID);

			// The new ID comes back through this output parameter, and SetNewID reads it after the
			// command runs.
			db.AddOutParameter(insertCommand, "statusTypeID", DbType.Int32, statusType.StatusTypeID);

			if (statusType.StatusTypeName == null) db.AddInParameter(insertCommand, "statusTypeName", DbType.String);
			else db.AddInParameter(insertCommand, "statusTypeName", DbType.String, statusType.StatusTypeName);

			return insertCommand;
		}

		/// <summary>
		/// Sets the new ID for the entity.
		/// </summary>
		/// <param name="db">The Microsoft.Practices.EnterpriseLibrary.Data.Database object.</param>
		/// <param name="command">The supplied DbCommand.</param>
		/// <param name="statusType">The supplied entity.</param>
		public void SetNewID(Database db, DbCommand command, StatusType statusType)
		{
			int statusTypeID = (int)db.GetParameterValue(command, "statusTypeID");
			statusType.StatusTypeID = statusTypeID;
		}

		/// <summary>
		/// Maps a database parameter entity to a StatusType entity.
		/// </summary>
		/// <param name="dbParameter">The supplied database parameter entity.</param>
		/// <returns>A string that is the name of a StatusType entity.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// statusTypeID is not listed because it is output only, so an error naming it throws
			// ArgumentException.
			switch (dbParameter)
			{
				case "createdBy": return "CreatedBy";
				case "createdOn": return "CreatedOn";
				case "flags": return "Flags";
				case "lastUpdatedBy": return "LastUpdatedBy";
				case "lastUpdatedOn": return "LastUpdatedOn";
				case "locationID": return "LocationID";
				case "statusTypeName": return "StatusTypeName";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
