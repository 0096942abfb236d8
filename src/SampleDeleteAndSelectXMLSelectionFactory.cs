/*
 * Wraps a caller-supplied XML string as the single XML parameter of the DeleteAndSelectSampleXML
 * procedure, built through IDeleteFactory's ConstructDeleteCommand. The string is passed as given,
 * with no parsing or validation here. The mapper accepts either XML or xml and maps both to XML.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SampleDeleteAndSelectXMLSelectionFactory : IDeleteFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, string xml)
        {
            var command = db.GetStoredProcCommand("DeleteAndSelectSampleXML");
            db.AddInParameter(command, "XML", System.Data.DbType.String, xml);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                case "xml":
                    return "XML";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
