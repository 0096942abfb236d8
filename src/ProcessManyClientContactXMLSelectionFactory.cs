/*
 * Builds the command that hands a whole XML document, as one string, to the bulk client contact
 * procedure. Its name mapper recognises only that one parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal sealed class ProcessManyClientContactXMLSelectionFactory: ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public ProcessManyClientContactXMLSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand command = db.GetStoredProcCommand("ProcessManyClientContactXML");

            // The XML is neither parsed nor validated here; the string is passed as given.
            db.AddInParameter(command, "XML", DbType.String, itemXML);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "XML")
            {
                return "XML";
            }
            // The unknown name becomes the exception's message, and no ParamName or resource text
            // is set, unlike the other mappers.
            throw new ArgumentException(dbParameter);
        }
    }
}
