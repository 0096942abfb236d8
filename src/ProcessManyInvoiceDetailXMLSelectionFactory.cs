/*
 * Builds the command that hands a whole XML document of invoice detail items to the database as
 * one string parameter, and maps that parameter name for error reporting.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyInvoiceDetailXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManyInvoiceDetailXML");
            // The XML travels as DbType.String text, not as a typed XML parameter.
            db.AddInParameter(command, "XML", DbType.String, itemXML);
            return command;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "XML")
            {
                return "XML";
            }
            throw new System.ArgumentException(dbParameter);

        }
    }
}
