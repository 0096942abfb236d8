using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class that constructs the DbCommand object required to delete a Calibration from the database. 
	/// </summary>
	internal sealed class CalibrationDeleteFactory : IDeleteFactory<int>
	{
		/// <summary>
		/// Constructs a DbCommand object that can be used to remove a Calibration from the database.
		/// </summary>
		/// <param name="db">Database object that knows how to create a DbCommand object</param>
		/// <param name="calibrationID">The id of the Calibration that is to be removed</param>
		/// <returns>DbCommand that can be used for removing the relevant Calibration from the database</returns>
		public System.Data.Common.DbCommand ConstructDeleteCommand(Database db, int calibrationID)
		{
			// The only input to the delete procedure is the id.
			DbCommand cmd = db.GetStoredProcCommand("DeleteCalibration");
			db.AddInParameter(cmd, "calibrationID", System.Data.DbType.Int32, calibrationID );
			return cmd;
		}

		/// <summary>
		/// Maps from database parameters to Calibration business entity properties.
		/// </summary>
		/// <param name="dbParameter">The database parameter name to find the associated Calibration business entity property name for.</param>
		/// <returns>The Calibration business entity property name that is mapped from the database parameter.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only "calibrationID" is mapped here, and it comes back with its original casing,
			// unlike the other factories, which return PascalCase property names.
			switch (dbParameter)
			{
				case "calibrationID" : 
					return "calibrationID";
				default:
					// Any other parameter name is rejected, and the name itself becomes the
					// exception message.
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
