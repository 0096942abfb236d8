/*
 * Wraps a caller-supplied XML string as the single XML parameter of the InsertAndUpdateSampleXML
 * procedure. It implements ISelectionFactory, so the command comes from ConstructSelectCommand.
 * The string is not parsed here, and the mapper maps both XML and xml to XML.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SampleInsertAndUpdateXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string xml)
        {
            var command = db.GetStoredProcCommand("InsertAndUpdateSampleXML");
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
