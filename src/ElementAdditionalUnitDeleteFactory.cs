using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides an implementation for constructing an IDbCommand instance
    /// for executing a DeleteElementAdditionalUnit stored procedure.
    /// </summary>
    internal sealed class ElementAdditionalUnitDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory Members

         /// <summary>
         /// Constructs the delete command.
         /// </summary>
         /// <param name="db">The db.</param>
         /// <returns></returns>
        public DbCommand ConstructDeleteCommand(Database db, int ElementAdditionalUnitID)
        {
            // Builds the command that deletes one additional unit by its ID.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteElementAdditionalUnit");

            // This parameter name starts with a capital letter, unlike the other factories, so it
            // must match the procedure's own name for it exactly.
            db.AddInParameter(dbCommand, "ElementAdditionalUnitID", DbType.Int32, ElementAdditionalUnitID);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the database parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // ElementAdditionalUnitID is the only name accepted here. Any other name throws an
            // ArgumentException.
            if (dbParameter == "ElementAdditionalUnitID")
            {
                return "ElementAdditionalUnitID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
