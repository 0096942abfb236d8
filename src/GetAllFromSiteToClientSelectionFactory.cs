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
	internal sealed class GetAllFromSiteToClientSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
        /// <summary>
		/// Default constructor.
		/// </summary>
		public GetAllFromSiteToClientSelectionFactory()
		{
		}
		/// <summary>
		/// Constructs a Select command.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
            // The command takes no parameters, matching the empty NullableIdentity.
            return db.GetStoredProcCommand("GetAllFromSiteToClient");
        }
        /// <summary>
        /// The command has no parameters, so any name passed in is unknown and throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(dbParameter);
		}
	}
}
