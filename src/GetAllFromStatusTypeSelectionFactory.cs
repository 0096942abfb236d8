using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Serves as an ISelectionFactory object for StatusType.
	/// </summary>
    internal sealed class GetAllFromStatusTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
		/// Constructs the DbCommand for selecting stored entity data.
		/// </summary>
		/// <param name="db">The supplied database connection to use to construct the DbCommand.</param>
		/// <param name="nullableIdentity">The supplied identity to use.</param>
		/// <returns>A DbCommand.</returns>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity) 
		{
			// The procedure takes no parameters, so the identity is ignored.
			return db.GetStoredProcCommand("GetAllFromStatusType");
		}
		
		/// <summary>
		/// Maps a database parameter entity to a StatusType entity.
		/// </summary>
		/// <param name="dbParameter">The supplied database parameter entity.</param>
		/// <returns>A string that is the name of a StatusType.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Always throws, because this command has no parameters an error could name.
			throw new ArgumentException(dbParameter);
		}
	}
}
