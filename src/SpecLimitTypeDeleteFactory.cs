/*
 * Builds the DeleteSpecLimitType stored-procedure command for one key and maps that key's
 * parameter name back to its property. SpecLimitTypeRepository.Remove uses both, passing this
 * instance to HandleSqlException as the mapper.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Globalization;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class SpecLimitTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {

        #region IDeleteFactory<int> Members
        /// <summary>
        /// The ID goes in as given, and no existence check is made before the command is built.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int SpecLimitTypeID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteSpecLimitType");

            db.AddInParameter(dbCommand, "SpecLimitTypeID", DbType.Int32, SpecLimitTypeID);

            return dbCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Only the exact string "SpecLimitTypeID" maps; any other name, including
        /// "specLimitTypeID", throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "SpecLimitTypeID")
            {
                return "SpecLimitTypeID";
            }
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
