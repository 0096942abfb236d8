using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Selection factory for the parameterless "GetAllFromJobMMT" procedure.
	/// </summary>
	internal sealed class GetAllFromJobMMTSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region public methods

		/// <summary>
		/// Constructs a command that
		/// creates a list
		/// of Job
		/// </summary>
		/// <param name="db">The Microsoft database object</param>
		/// <param name="nullableIdentity">NO PARAMETERS REQUIRED FOR THIS SELECTION</param>
		/// <returns>THE RESULTING collection OF Job</returns>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Database class validates this already")]
		public System.Data.Common.DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromJobMMT");
		}

		/// <summary>
		/// The command has no parameters, so there is nothing to map. Any validation error from the
		/// procedure ends up as an ArgumentException here.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
		#endregion
	}
}
