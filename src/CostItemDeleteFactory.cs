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

    /// <summary>
    /// CostItem Delete Factory Class.
    /// </summary>
    internal sealed class CostItemDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public CostItemDeleteFactory()
        {
        }

        #region IDeleteFactory<int> Members

        /// <summary>
        /// Construct the Delete Command.
        /// </summary>
        /// <param name="db">Object representing a Database.</param>
        /// <param name="costItemID">Object representing CostItem.</param>
        /// <returns>
        ///     <see cref="DbCommand"/>
        /// </returns>
        public DbCommand ConstructDeleteCommand(Database db, int costItemID)
        {
            // Deletes by key through DeleteCostItem. This factory is for cost items, not units.
            DbCommand command = db.GetStoredProcCommand("DeleteCostItem");
            db.AddInParameter(command, "costItemID", System.Data.DbType.Int32, costItemID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Map database to business entity property.
        /// </summary>
        /// <param name="dbParameter">Database property name.</param>
        /// <returns>
        ///     <see cref="string"/>
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only costItemID is mapped, and it comes back with its lower-case parameter spelling.
            if (dbParameter == "costItemID")
            {
                return "costItemID";
            }
    
            throw new ArgumentException(
                string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), 
                                                               dbParameter);
        }

        #endregion
    }
}
