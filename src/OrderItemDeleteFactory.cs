/*
 * Builds the "DeleteOrderItem" call, whose only parameter is the order item key. The same object
 * maps that parameter name back for error translation when the repository's Remove catches a
 * SqlException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class OrderItemDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {

    #region Public Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="OrderItemDeleteFactory"/> class. 
        /// </summary>
        public OrderItemDeleteFactory() { }

        /// <summary>
        /// The key is a non-nullable int, so a value is always sent. Nothing here checks that a row
        /// with that key exists.
        /// </summary>
        public System.Data.Common.DbCommand ConstructDeleteCommand(Database db, int OrderItemID)
        {
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("DeleteOrderItem");
            db.AddInParameter(dbCommand, "OrderItemID", DbType.Int32, OrderItemID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // This name is capitalised "OrderItemID", whereas the insert and update factories
                // use "orderItemID". The match is case-sensitive.
                case "OrderItemID":
                    return "OrderItemID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

    #endregion Public Methods

    }
}
