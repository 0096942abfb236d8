using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary> 
    ///  Creates a DbCommand and configures it to work with "DeleteInstrument" Delete stored procedure.
    ///  This class is used by the InstrumentRepository class at runtime.
    /// </summary>
    internal sealed class InstrumentDeleteFactory : IDeleteFactory<int>
    {
        /// <summary> 
        ///  Constructs the command to use.
        /// </summary>
        /// <returns>Configured DbCommand object.</returns>
        public System.Data.Common.DbCommand ConstructDeleteCommand(Database db, int instrumentID)
        {
            // The delete takes only the ID. Any dependent rows or soft-delete behaviour are
            // handled by the procedure.
            DbCommand command = db.GetStoredProcCommand("DeleteInstrument");
            db.AddInParameter(command, "instrumentID", DbType.Int32, instrumentID);
            return command;
        }

        /// <summary>
        /// Gets the name of an object's field that hold a specific DB parameter value.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Any parameter name other than "instrumentID" throws ArgumentException instead of
            // producing a validation error.
            switch (dbParameter)
            {
                case "instrumentID":
                    return "instrumentID";
                default:
                    throw new ArgumentException(dbParameter);
            }

        }
    }
}
