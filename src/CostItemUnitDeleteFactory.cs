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
    /// CommandBuilder that provides a Database DELETE command for CostItemUnit.
    /// </summary>
    sealed class CostItemUnitDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a CommandBuilder that calls the stored procedure DeleteCostItemUnit.
        /// </summary>
        /// <param name="db">The Database used to create parameters and stored procedure commands.</param>
        /// <param name="costItemUnitID">The parameter passed to the stored procedure.</param>
        /// <returns>A windows.Database command to delete a CostItemUnit.</returns>
        public DbCommand ConstructDeleteCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, int costItemUnitID)
        {
            // Takes only the CostItemUnit id. Whether any row matches is not checked here.
            DbCommand deleteCommand = db.GetStoredProcCommand("DeleteCostItemUnit");
            db.AddInParameter(deleteCommand, "costItemUnitID", DbType.Int32, costItemUnitID);	
										
			return deleteCommand;
        }

        /// <summary>  
        /// Maps the name of a CostItemUnit class property to the name of a 
        /// corresponding database parameter.   
        /// </summary> 
        /// <param name="dbParameter">The name of the database parameter to map.</param> 
        /// <returns>A string that represents the name of the CostItemUnit class
        /// property that corresponds to the specified database parameter.</returns> 
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) 
        {
			// The name must match the parameter added above exactly, including case.
			switch ( dbParameter )
			{
                case "costItemUnitID":
                    // The returned name is the lower-camel parameter name, not a Pascal-case
                    // property name as in the other mappers.
                    return "costItemUnitID" ;
				default:
					// Any other name throws ArgumentException with the unknown name as the
					// parameter name.
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
