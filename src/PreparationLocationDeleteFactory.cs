/*
 * Builds the command that deletes one preparation location through the "DeletePreparationLocation"
 * stored procedure. It maps that procedure's single parameter name back when the repository
 * reports a validation error from it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;


using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class PreparationLocationDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory Members

        public DbCommand ConstructDeleteCommand(Database db, int preparationLocationID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeletePreparationLocation");
            // This parameter name and the case label below must stay identical, or a validation
            // message naming it will not map.
            db.AddInParameter(dbCommand, "preparationLocationID", DbType.Int32, preparationLocationID);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "preparationLocationID":
                    // Map dbParameter named "preparationLocationID" as Property called "preparationLocationID";
                    return "preparationLocationID";
                default:
                    // Unknown names raise ArgumentException. Its message is the
                    // InvalidParameterName resource text, and its ParamName is the unknown name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
