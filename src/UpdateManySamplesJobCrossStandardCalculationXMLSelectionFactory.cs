/*
 * Builds the command that sends a whole batch of updates to the procedure as one XML string. Its
 * mapper knows only that one parameter name.
 */
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class UpdateManySamplesJobCrossStandardCalculationXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand
        ConstructSelectCommand(Database db, string resultsXML)
        {
            DbCommand command
            = db.GetStoredProcCommand("UpdateManySamplesJobCrossStandardCalculationXML");

            // The XML goes in unparsed as a single DbType.String parameter, so its shape is
            // checked only by the procedure.
            db.AddInParameter(command, "XML", DbType.String, resultsXML);

            return command;
        }

        public String
        MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is exact and case-sensitive, and the name maps to itself.
            if (dbParameter == "XML")
            {
                return "XML";
            }

            // Here dbParameter becomes the exception message, whereas the other mappers pass it as
            // the argument name with a resource-formatted message.
            throw new ArgumentException(dbParameter);

        }
    }
}
