using System;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// CommandBuilder that provides a Database selection command for CostItemExtended 
    /// by supplied parameters.
    /// </summary>
    sealed class GetCostItemExtendedByCostItemExtendedIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a CommandBuilder that calls the stored procedure GetCostItemExtendedByCostItemExtendedID.
        /// </summary>
        /// <param name="db">The Database used to create parameters and stored procedure commands.</param>
        /// <param name="CostItemExtendedID">The parameter passed to the stored procedure.</param>
        /// <returns>A windows.Database command to get a CostItemExtendeds.</returns>
		public DbCommand ConstructSelectCommand(Database db, int CostItemExtendedID)
		{
            DbCommand selectCommand = db.GetStoredProcCommand("GetCostItemExtendedByCostItemExtendedID");
 			// The name here is Pascal-case, unlike the camel-case names in the other factories,
 			// and it must match the key in the mapper below.
 			db.AddInParameter(selectCommand, "CostItemExtendedID", DbType.Int32, CostItemExtendedID);
														
			return selectCommand;
		}

        /// <summary>
        /// Maps the name of a CostItemExtended class property to the name of a 
        /// corresponding database parameter.
        /// </summary>
        /// <param name="dbParameter">The name of the database parameter to map.</param>
        /// <returns>A string that represents the name of the CostItemExtended class
        /// property that corresponds to the specified database parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Only the exact, case-sensitive "CostItemExtendedID" maps; any other name throws
			// ArgumentException.
			switch ( dbParameter )
			{
				case "CostItemExtendedID":
					return "CostItemExtendedID" ;
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
        }
	}
}
