/*
 * Builds the GetCostItemByCostItemID command with the requested ID as its only parameter, and
 * names that parameter back for error reporting.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetCostItemByCostItemIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, int costItemID)
        {
			var cmd = db.GetStoredProcCommand("GetCostItemByCostItemID");
			db.AddInParameter(cmd, "costItemID", DbType.Int32, costItemID);
			return cmd;
        }

        /// <summary>
        /// Only 'costItemID' is recognised, and it is returned unchanged with its lowercase first
        /// letter, unlike the update and search mappers, which return 'CostItemID'.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
				case "costItemID":
					return "costItemID";
				default:
					throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
