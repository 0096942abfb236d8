namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    // THIS TEXT SHOULD REMAIN AT THE TOP OF THE FILE
    // -- REGION Code Generation: User Added Usings with Begin/End Region Tags -- DO NOT MODIFY
    #region Code Generation: User Added Usings with Begin/End Region Tags

    // -- ENDREGION
    #endregion

    // THIS TEXT SHOULD REMAIN AT THE TOP OF THE REGION
    // -- REGION Code Generation: Code Change Log -- DO NOT MODIFY
    #region Code Generation: Code Change Log

    // -- ENDREGION
    #endregion

    internal sealed class GetCostItemUnitByCostItemUnitIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<int> Members

        /// <summary>
        /// Adds the key as the single input of GetCostItemUnitByCostItemUnitID.
        /// </summary>
        public DbCommand ConstructSelectCommand(
            Database db, int costItemUnitID)
        {
            DbCommand command = db.GetStoredProcCommand("GetCostItemUnitByCostItemUnitID");
            db.AddInParameter(command, "costItemUnitID", System.Data.DbType.Int32, costItemUnitID);
            return command;
        }

        #endregion

        // this should remain apart of the factory

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the key parameter is mapped. The value returned keeps the lower-case parameter
            // spelling rather than the property name CostItemUnitID.
            switch (dbParameter)
            {
                case "costItemUnitID":
                    return "costItemUnitID";

                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, 
                                                              Generic.GenericResources.InvalidParameterName), 
                                                              dbParameter);
            }
        }

        #endregion
    }
}
