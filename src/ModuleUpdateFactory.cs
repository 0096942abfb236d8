/*
 * Builds the UpdateModule procedure call from a Module, sending all four fields as input
 * parameters, and maps parameter names from database errors back to Module property names.
 * ModuleRepository.Save passes this factory to the base Save. On a SqlException, it passes the
 * factory to HandleSqlException, which gives the mapper the text before the first colon of a
 * validation error message.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Header

    /// <summary>
    /// Update factory for Module business entity.
    /// </summary>

    #endregion
    internal class ModuleUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Module>
    {
        #region IUpdateFactory methods
        public DbCommand ConstructUpdateCommand(Database db, Module module)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateModule");
            db.AddInParameter(command, "locationID", DbType.Int32, module.LocationID);
            // Unlike the insert, moduleID is an input here, so the Module must already carry the
            // ID of the row to update.
            db.AddInParameter(command, "moduleID", DbType.Int32, module.ModuleID);
            // A null ModuleName or SequenceNo still adds its parameter, without a value, so the
            // parameter list stays complete.
            if (module.ModuleName == null)
            {
                db.AddInParameter(command, "moduleName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "moduleName", DbType.String, module.ModuleName);
            }

            if (module.SequenceNo == null)
            {
                db.AddInParameter(command, "sequenceNo", DbType.Int16);
            }
            else
            {
                db.AddInParameter(command, "sequenceNo", DbType.Int16, module.SequenceNo);
            }


            return command;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper methods

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Every parameter the command sends has a case, for example moduleName returns
                // ModuleName. Other names throw ArgumentException with the name as ParamName.
                case "locationID":
                    return "LocationID";
                case "moduleID":
                    return "ModuleID";
                case "moduleName":
                    return "ModuleName";
                case "sequenceNo":
                    return "SequenceNo";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
