/*
 * Builds the DeleteStorageItemTemplate stored procedure command for one integer ID, and maps that
 * procedure's parameter name when a database validation error is reported.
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
    internal sealed class StorageItemTemplateDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {

        public DbCommand ConstructDeleteCommand(Database db, int storageTemplateID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteStorageItemTemplate");
            // The ID goes through as a 32-bit parameter with no check, so an ID that does not
            // exist is left for the procedure to handle.
            db.AddInParameter(cmd, "storageTemplateID", DbType.Int32, storageTemplateID);
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only storageTemplateID is known, and it maps to the same lowercase string; any other
            // name throws ArgumentException.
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
