/*
 * Builds a command with no parameters that runs the "GetAllFromJob" stored procedure. The identity
 * argument is ignored, so any value, null included, gives the same command.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal sealed class GetAllFromJobSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromJob");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This command has no parameters, so no name can map to a property, and every input
            // throws ArgumentException carrying that name.
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
