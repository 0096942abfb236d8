/*
 * Supplies the command for the repository's GetAllFromLabSection query: a call to the
 * GetAllFromLabSection stored procedure, built with no parameters added.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromLabSectionSelectionFactory : ISelectionFactory<NullableIdentity>
    {
    #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromLabSection");
        }

    #endregion
    #region IDbToBusinessEntityNameMapper Members
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters to map, any name that HandleSqlException passes in ends in an
            // ArgumentException whose message is that name.
            throw new ArgumentException(dbParameter);
        }
        #endregion
    }
}
