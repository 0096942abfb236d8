namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	/// <summary>
	/// DeleteFactory for RepetitionType</summary>
	internal sealed class RepetitionTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Returns a DbCommand that deletes a RepetitionType</summary>
		/// <param name="db">Database on which to construct the deleting DbCommand</param>
		/// <param name="RepetitionTypeID">Uses RepetitionTypeID property of RepetitionType to specify which RepetitionType to delete.</param>
		/// <returns>Returns a DbCommand that deletes a RepetitionType</returns>
		public DbCommand ConstructDeleteCommand(Database db, int RepetitionTypeID)
		{
			// The mixed-case parameter name must stay identical in the mapper below.
			var cmd = db.GetStoredProcCommand("DeleteRepetitionType");
			db.AddInParameter(cmd, "RepetitionTypeID", System.Data.DbType.Int32, RepetitionTypeID);
			return cmd;
		}

		/// <summary>
		/// Maps a stored procedure parameter to its appropriate business entity property</summary>
		/// <param name="dbParameter">DbParameter to be mapped.</param>
		/// <returns>N/A</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only RepetitionTypeID can be named by a validation error from the delete procedure.
			switch(dbParameter)
			{
				case "RepetitionTypeID":
					return "RepetitionTypeID";
				default:
				{
					throw new ArgumentException(
						String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
						dbParameter);
				}
			}
		}
	}
}
