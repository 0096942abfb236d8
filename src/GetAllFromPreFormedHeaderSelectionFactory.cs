/*
 * Builds a stored-procedure command that has no parameters; the NullableIdentity argument is never
 * read. With no parameters there is nothing to map, so MapDbParameterToBusinessEntityProperty
 * throws ArgumentException for any name it is given.
 */
#region References

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromPreFormedHeaderSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromPreFormedHeaderSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromPreFormedHeader");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(dbParameter);
        }
    } //end of class GetAllFromPreFormedHeaderSelectionFactory
}
