/*
 * Builds the GetModuleByModuleID procedure call with a single Int32 input parameter, for
 * ModuleRepository.GetModuleByModuleID. The mapper accepts exactly the one parameter name the
 * command adds, so a database error naming it can be mapped.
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
    /// Selection factory for Module business entities. 
    /// </summary>

    #endregion
    internal sealed class GetModuleByModuleIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public GetModuleByModuleIDSelectionFactory()
            : base()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, int moduleID)
        {
            DbCommand command = db.GetStoredProcCommand("GetModuleByModuleID");
            // This name must stay the same as the case label in
            // MapDbParameterToBusinessEntityProperty. Otherwise an error on it cannot be mapped.
            db.AddInParameter(command, "moduleID", DbType.Int32, moduleID);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // moduleID comes back unchanged in its lower camelCase form. Any other name throws an
            // ArgumentException that carries the name as ParamName.
            switch (dbParameter)
            {
                case "moduleID":
                    return "moduleID";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
