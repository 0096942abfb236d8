/*
 * Wraps the caller's XML string in a single String parameter named "XML" for the
 * ProcessManyGradeToObjectXML procedure. Its mapper knows only that name and returns it unchanged.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyGradeToObjectXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper 
    {
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            var dbCommand = db.GetStoredProcCommand("ProcessManyGradeToObjectXML");

            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "XML")
            {
                return "XML";
            }

            // Unlike the other mappers, this one throws an ArgumentException whose message is just
            // the unmatched name.
            throw new ArgumentException(dbParameter);
        }
    }
}
