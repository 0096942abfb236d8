using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Responsible for two essential tasks: preparing a DbCommand object and mapping
    /// between database parameters and object properties. This is an implementation of
    /// ISelectionFactory and IDbToBusinessEntityNameMapper specialized for the GetSubItemsBySubItemsID
    /// stored procedure.
    /// </summary>
    /// <param name="subItemsID">
    /// Represents the @SubItemsID parameter of the stored procedure.
    /// </param>
    internal sealed class GetSubItemsBySubItemsIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Methods

        /// <summary>
        /// Adds the single SubItemsID parameter that the lookup procedure expects.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int subItemsID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetSubItemsBySubItemsID");

            db.AddInParameter(dbCommand, "SubItemsID", DbType.Int32, subItemsID);

            return dbCommand;
        }

        /// <summary>
        /// Only "SubItemsID" maps; any other name in a validation error raises an ArgumentException
        /// in place of the validation failure.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameterName)
        {
            switch (dbParameterName)
            {
                case "SubItemsID":
                    return "SubItemsID";

                default:
                    throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameterName);
            }
        }
        #endregion
    }
}
