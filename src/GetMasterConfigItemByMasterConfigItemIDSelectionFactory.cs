/*
 * Builds the command that fetches one master config item by its 64-bit ID through the
 * GetMasterConfigItemByMasterConfigItemID procedure. It also maps that one parameter name back to
 * its property when an error is reported.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetMasterConfigItemByMasterConfigItemIDSelectionFactory : ISelectionFactory<Int64>
    {
        public DbCommand ConstructSelectCommand(Database db, Int64 MasterConfigItemID)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetMasterConfigItemByMasterConfigItemID");

            // This name is spelled MasterConfigItemID, unlike the lower-camel names in the search
            // and insert commands. The case label in the mapper below uses this exact spelling.
            db.AddInParameter(selectCommand, "MasterConfigItemID", DbType.Int64, MasterConfigItemID);

            return selectCommand;
        }

        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive: only "MasterConfigItemID" maps, and any other
            // name throws ArgumentException.
            switch (dbParameter)
            {
                case "MasterConfigItemID":
                    return "MasterConfigItemID";

                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
