/*
 * Builds the command for the GetAllFromSample stored procedure, which takes no parameters, and
 * rejects any request to map a parameter name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal sealed class GetAllFromSampleSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The identity argument is ignored, so any value, including null, yields the same
            // parameterless command.
            return db.GetStoredProcCommand("GetAllFromSample");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Every name throws, since this command declares no parameter that could be mapped.
            throw new ArgumentException(dbParameter);
        }
    }
}
