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

    internal sealed class GetAllFromCostItemUnitSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        /// <summary>
        /// The procedure takes no parameters, so the NullableIdentity argument is ignored.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromCostItemUnit");
        }

        #endregion

        // this should remain apart of the factory

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This factory adds no parameters, so any name it is asked to map throws
            // ArgumentException. That exception escapes HandleSqlException when a State 1
            // validation error is raised by GetAllFromCostItemUnit.
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, 
                                                      Generic.GenericResources.InvalidParameterName), 
                                                      dbParameter);
        }

        #endregion
    }
}
