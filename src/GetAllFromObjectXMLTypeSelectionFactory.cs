/*
 * Builds the parameterless command for the GetAllFromObjectXMLType stored procedure; the
 * NullableIdentity argument is ignored.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromObjectXMLTypeSelectionFactory : ISelectionFactory<NullableIdentity>,
                                                              IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromObjectXMLType");
        }

        /// <summary>
        /// No parameter is added to the command, so no name can be mapped and every call throws,
        /// with the name as the exception message.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(dbParameter);
        }
    }
}
