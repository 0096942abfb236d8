using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary> 
    ///  Creates a DbCommand and configures it to work with "GetInstrumentByInstrumentID" Select stored procedure.
    ///  This class is used by the InstrumentRepository class at runtime.
    /// </summary>
    internal sealed class GetInstrumentByInstrumentIDSelectionFactory : ISelectionFactory<int>
    {
        /// <summary> 
        ///  Constructs the command to use.
        /// </summary>
        /// <returns>Configured DbCommand object.</returns>
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, int instrumentID)
        {
            DbCommand command = db.GetStoredProcCommand("GetInstrumentByInstrumentID");
            db.AddInParameter(command, "InstrumentID", DbType.Int32, instrumentID);
            return command;
        }

        /// <summary>
        /// Gets the name of an object's field that hold a specific DB parameter value.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // An unmatched name throws ArgumentException, and the message is the raw parameter
            // name.
            switch (dbParameter)
            {
                case "InstrumentID":
                    return "instrumentID";
                default:
                    throw new ArgumentException(dbParameter);
            }

        }
    }
}
