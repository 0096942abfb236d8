using System;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Factory class for GetAllFromStandardCRMDefault SelectCommand
	/// </summary>
    internal sealed class GetAllFromStandardCRMDefaultSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
		#region Select Command Construction
		/// <summary>
		/// Constructs the DbCommand to select StandardCRMDefault instance.
		/// </summary>
		/// <param name="db">An instance of <see cref="Database"/> used for executing the command.</param>
        /// <param name="nullableIdentity">Identity of Nullable</param>	
		/// <returns>DbCommand for selecting StandardCRMDefault.</returns>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// The procedure takes no parameters, so nullableIdentity is ignored and every
			// StandardCRMDefault row is returned.
			return db.GetStoredProcCommand("GetAllFromStandardCRMDefault");
		}
		#endregion
        
		#region Methods stub to implement the interfaces
		/// <summary>
		/// With no parameters on the command there are no names to map, so every name, valid or
		/// not, throws ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Uses the same error resource as the other mappers, so callers see a consistent
			// message for unknown parameter names.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
		#endregion
    }
}
