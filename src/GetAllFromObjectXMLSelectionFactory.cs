/*
 * Builds the command that runs the GetAllFromObjectXML stored procedure with no parameters; the
 * NullableIdentity argument fills the selection interface's slot but is never read.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{    
    internal sealed class GetAllFromObjectXMLSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromObjectXMLSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromObjectXML");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters to map, every name given is rejected.
            throw new ArgumentException(dbParameter);
        }
    }
}
