namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	/// <summary>
	/// SelectionFactory for GetRepetitionTypeByRepetitionTypeID</summary>
	internal sealed class GetRepetitionTypeByRepetitionTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Returns the command used to return the RepetitionType with the given id</summary>
		/// <param name="db">Database on which to construct the selecting DbCommand</param>
		/// <param name="RepetitionTypeID">Id of the RepetitionType to return.</param>
		/// <returns>Returns the command used to return the RepetitionType with the given id</returns>
		public DbCommand ConstructSelectCommand(Database db, int RepetitionTypeID)
		{
			// The parameter name is mixed-case here, unlike the insert and update factories, and
			// must match the mapper case below.
			var cmd = db.GetStoredProcCommand("GetRepetitionTypeByRepetitionTypeID");
			db.AddInParameter(cmd, "RepetitionTypeID", System.Data.DbType.Int32, RepetitionTypeID);
			return cmd;
		}

		/// <summary>
		/// Maps a stored procedure parameter to its appropriate business entity property</summary>
		/// <param name="dbParameter">DbParameter to be mapped.</param>
		/// <returns>N/A</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				// Matching is case-sensitive, so "repetitionTypeID" in lowercase would fall
				// through to the default case.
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
