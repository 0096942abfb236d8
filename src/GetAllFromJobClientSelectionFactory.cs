/*
 * Builds the command for the GetAllFromJobClient stored procedure, which takes no parameters; the
 * NullableIdentity argument is there to fit ISelectionFactory and is not read.
 */
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // Build the Factory...
    internal sealed class GetAllFromJobClientSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
			return db.GetStoredProcCommand("GetAllFromJobClient");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// The command has no parameters, so every name given to this mapper is rejected, with
			// dbParameter passed as the exception's parameter name.
			throw new System.ArgumentException(
                            string.Format(
                                System.Globalization.CultureInfo.CurrentCulture,
                                GenericResources.InvalidParameterName),
                            dbParameter);
        }
    }
}
