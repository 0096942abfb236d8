/*
 * Builds the GetEmailSpoolerDetailByEmailSpoolerDetailID command with the 64-bit detail ID as its
 * only parameter. It also maps that parameter name back to the property for reported errors.
 */
#region Using Directives
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess 
{
    internal sealed class GetEmailSpoolerDetailByEmailSpoolerDetailIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, long EmailSpoolerDetailID)
        {
            var dbCommand = db.GetStoredProcCommand("GetEmailSpoolerDetailByEmailSpoolerDetailID");

            // The long ID is sent as Int64, which matches the GetInt64 read of the same column in
            // the row factory. Values beyond Int32.MaxValue, such as 3000000000, therefore pass
            // through intact.
            db.AddInParameter(dbCommand, "EmailSpoolerDetailID", DbType.Int64, EmailSpoolerDetailID);
            
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "EmailSpoolerDetailID":
                    return "EmailSpoolerDetailID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
