/*
 * Builds the GetPreformaDetailSchemeElementsByPreformedHeaderIDs command, using a raw string as
 * the selection identity instead of a wrapper class, and maps its single parameter name.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetPreformaDetailSchemeElementsByPreformedHeaderIDsSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public GetPreformaDetailSchemeElementsByPreformedHeaderIDsSelectionFactory()
        {

        }

        public DbCommand ConstructSelectCommand(Database db, string preformedHeaderIDs)
        {
            DbCommand sReturn = db.GetStoredProcCommand("GetPreformaDetailSchemeElementsByPreformedHeaderIDs");
            db.AddInParameter(sReturn, "preformedHeaderIDs", DbType.String, preformedHeaderIDs);
            return sReturn;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The exact name "preformedHeaderIDs" maps to itself; any other name throws
            // ArgumentException carrying that name as its message.
            if (dbParameter == "preformedHeaderIDs")
            {
                return "preformedHeaderIDs";
            }

            throw new ArgumentException(dbParameter);
        }
    }
}
