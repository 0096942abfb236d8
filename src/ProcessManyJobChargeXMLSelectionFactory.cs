/*
 * Builds the command for the ProcessManyJobChargeXML stored procedure, passing the caller's XML
 * text as its only parameter.
 */
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // Build the Factory...
    internal sealed class ProcessManyJobChargeXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
		public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, string itemXML)
        {
			DbCommand command = db.GetStoredProcCommand("ProcessManyJobChargeXML");
			db.AddInParameter(command, "XML", System.Data.DbType.String, itemXML);
			return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // XML is the only name known here; any other name throws an ArgumentException whose
            // message is the name itself, not the formatted resource text the other mappers use.
            if (dbParameter == "XML") return "XML";
            throw new System.ArgumentException(dbParameter);
        }
    }
}
