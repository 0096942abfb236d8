/*
 * Builds the DeleteCostItemExtended stored procedure command for one ID, and acts as the name
 * mapper when CostItemExtendedRepository.Remove handles a SqlException.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{

    internal sealed class CostItemExtendedDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        
        public CostItemExtendedDeleteFactory()
        {
        }

        public DbCommand ConstructDeleteCommand(Database db, int CostItemExtendedID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteCostItemExtended");
            // The ID is the procedure's only parameter, and its spelling here must match the
            // mapper below.
            db.AddInParameter(dbCommand, "CostItemExtendedID", DbType.Int32, CostItemExtendedID);
            return dbCommand;
        }
        
        #region IDBParameterNameTobusinessEntityNameMapper Members

        /// <summary>
        /// Accepts only the exact name 'CostItemExtendedID', which maps to itself; any other name
        /// throws ArgumentException.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            if (dbParameter == "CostItemExtendedID")
            {
                return "CostItemExtendedID";
            }
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
