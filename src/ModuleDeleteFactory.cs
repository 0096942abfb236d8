/*
 * Builds the DeleteModule procedure call for one module ID and maps that single parameter name
 * back for error reporting. ModuleRepository.Remove hands this factory to the base Remove. On a
 * SqlException, it also passes the factory as the mapper to HandleSqlException.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Header

    /// <summary>
    /// Delete factory for Module business entity.
    /// </summary>

    #endregion
    internal sealed class ModuleDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory methods

        public DbCommand ConstructDeleteCommand(Database db, int moduleID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteModule");
            // The name moduleID must match the case label below for a validation error on it to
            // map.
            db.AddInParameter(command, "moduleID", DbType.Int32, moduleID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper methods

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The name is returned in its lower camelCase parameter form. Any other name
                // throws ArgumentException with that name as ParamName.
                case  "moduleID":
                    return "moduleID";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }


        #endregion
    }
}
