/*
 * Builds the stored procedure command that fetches a link row by its SiteToClientID, passing that
 * ID as the single Int32 input. The class also maps that one parameter name back to a property
 * name.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Factory that Constructs a SiteToClient Select Command
	/// </summary>
	internal sealed class GetSiteToClientBySiteToClientIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
        /// <summary>
		/// Constructs a Select command.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, int siteToClientID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetSiteToClientBySiteToClientID");
			db.AddInParameter(dbCommand, "siteToClientID", System.Data.DbType.Int32, siteToClientID);
			return dbCommand;
		}
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The string comparison is ordinal and case-sensitive, so only the exact text
			// siteToClientID maps. It returns the same lower-case text, and any other name throws
			// ArgumentException carrying that name.
			if (dbParameter == "siteToClientID")
			{
				return "siteToClientID";
			}
			throw new ArgumentException(dbParameter);
		}
	}
}
