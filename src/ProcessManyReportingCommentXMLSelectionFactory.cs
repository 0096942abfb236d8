/*
 * Wraps a caller-supplied XML string as the single String parameter "XML" of
 * ProcessManyReportingCommentXML. The text is passed on without being parsed or checked here.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class ProcessManyReportingCommentXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand cmd = db.GetStoredProcCommand("ProcessManyReportingCommentXML");

            db.AddInParameter(cmd, "XML", DbType.String, itemXML);

            return cmd;
        }

        /// <summary>
        /// Only "XML" maps, to itself. Any other name throws an ArgumentException whose message is
        /// just that name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "XML")
            {
                return "XML";
            }

            throw new ArgumentException(dbParameter);
        }

    }
}
