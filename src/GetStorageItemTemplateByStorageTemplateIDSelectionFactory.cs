/*
 * Builds the GetStorageItemTemplateByStorageTemplateID stored procedure command for a single
 * integer ID, and maps that procedure's parameter name when a database validation error is
 * reported.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetStorageItemTemplateByStorageTemplateIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, int storageTemplateID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetStorageItemTemplateByStorageTemplateID");
            // The ID is passed straight through as a 32-bit parameter; no range check is made
            // here, so zero or a negative value reaches the procedure unchanged.
            db.AddInParameter(cmd, "storageTemplateID", DbType.Int32, storageTemplateID);
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only storageTemplateID is known, and it maps to the same lowercase string rather
            // than the StorageTemplateID property; any other name throws ArgumentException.
            switch(dbParameter)
            {
                case "storageTemplateID":
                    return "storageTemplateID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

}
