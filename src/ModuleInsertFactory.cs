/*
 * Builds the InsertModule procedure call for a Module and, once the command has run, copies the
 * generated ID back into the entity. ModuleRepository.Add hands this factory to the base Add and,
 * on a SqlException, uses it as the mapper in HandleSqlException. SetNewID reads the moduleID
 * output parameter, so it only yields a value after the command from ConstructInsertCommand has
 * been executed. It must be called with that same command object.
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
    /// Insert factory for Module business entity.
    /// </summary>

    #endregion
    internal sealed class ModuleInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Module>
    {

        #region IInsertFactory methods

        public DbCommand ConstructInsertCommand(Database db, Module module)
        {
            DbCommand command = db.GetStoredProcCommand("InsertModule");

            db.AddInParameter(command, "locationID", DbType.Int32, module.LocationID);
            // moduleID is added as an output parameter, and SetNewID reads its value after
            // execution.
            db.AddOutParameter(command, "moduleID", DbType.Int32, module.ModuleID);
            // A null ModuleName or SequenceNo still adds its parameter, with no value, so all four
            // parameters are always present.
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

        public void SetNewID(Database db, DbCommand command, Module module)
        {
            // The direct cast needs the output value to be a boxed Int32. A DBNull value there
            // throws InvalidCastException.
            int moduleIDCommandValue = (int)db.GetParameterValue(command, "moduleID");
            module.ModuleID = moduleIDCommandValue;
        }


        #endregion

        #region IDbToBusinessEntityNameMapper methods

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {

                // Input names map to PascalCase property names, for example sequenceNo to
                // SequenceNo. The moduleID output parameter has no case, so that name falls to the
                // default and throws.
                case "locationID":
                    return "LocationID";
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
