using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary> 
    ///  Creates a DbCommand and configures it to work with "GetManyInstrumentByInstrumentIDs" Select stored procedure.
    ///  This class is used by the InstrumentRepository class at runtime.
    /// </summary>
    internal sealed class GetManyInstrumentByInstrumentIDsSelectionFactory : ISelectionFactory<string>
    {
        /// <summary> 
        ///  Constructs the command to use.
        /// </summary>
        /// <returns>Configured DbCommand object.</returns>
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, string instrumentIDs)
        {
            // The whole ID list is sent as one string, and the procedure is left to parse it. No
            // format, separator or empty-list check is done here.
            DbCommand command = db.GetStoredProcCommand("GetManyInstrumentByInstrumentIDs");
            db.AddInParameter(command, "InstrumentIDs", DbType.String, instrumentIDs);
            return command;
        }

        /// <summary>
        /// Gets the name of an object's field that hold a specific DB parameter value.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "InstrumentIDs", the command's own parameter, is mapped; the match is case-sensitive.
            switch (dbParameter)
            {
                case "InstrumentIDs":
                    return "instrumentIDs";
                default:
                    throw new ArgumentException(dbParameter);
            }

        }
    }
}
