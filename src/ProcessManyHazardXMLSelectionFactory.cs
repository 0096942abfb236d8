/*
 * Builds the ProcessManyHazardXML command and sends the caller's XML text unchanged as a single
 * string parameter named XML.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;

    internal sealed class ProcessManyHazardXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManyHazardXML");
            db.AddInParameter(command, "XML", DbType.String, itemXML);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "XML" is accepted. Other names throw an ArgumentException whose message is the
            // name itself, not the shared InvalidParameterName resource.
            if (dbParameter != "XML")
            {
                throw new ArgumentException(dbParameter);
            }
            return "XML";
        }
    }
}
