/*
 * Supplies the command for the GetAllFromInstrument stored procedure, which takes no parameters,
 * so the identity argument is ignored and the name mapper throws ArgumentException for any name it
 * receives.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromInstrumentSelectionFactory : ISelectionFactory<NullableIdentity>
	{
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromInstrument");
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(dbParameter);
        }
    }
}
