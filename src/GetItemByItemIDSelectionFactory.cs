namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Class Definition for ItemSelectFactory.
    /// </summary>
    internal sealed class GetItemByItemIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a GetItemByItemID DbCommand object using the passed in item id.
        /// </summary>
        /// <param name="db">Database used to construct the DbCommand.</param>
        /// <param name="ItemID">Item id to be set in the DbCommand.</param>
        /// <returns>A GetItemByItemID DbCommand object.</returns>
        public DbCommand ConstructSelectCommand(Database db, int ItemID)
        {
            // The id is passed as it is given. Zero or a negative id is not rejected here, and it
            // simply reaches the procedure.
            DbCommand dbCommand = db.GetStoredProcCommand("GetItemByItemID");
            // The parameter name "ItemID" must match both the procedure and the case in the mapper
            // below.
            db.AddInParameter(dbCommand, "ItemID", DbType.Int32, ItemID);
            return dbCommand;
        }
        /// <summary>
        /// Maps DbParameters to business entity property names.
        /// </summary>
        /// <param name="dbParameter">A database parameter.</param>
        /// <returns>The business entity property name that corresponds to the DbParameter passed in.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "ItemID" maps, matched case-sensitively, and every other name throws an
            // ArgumentException.
            switch (dbParameter)
            {
                case "ItemID":
                    return "ItemID";
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
