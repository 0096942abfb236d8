/*
 * Builds the lookup command for a limit code, passing the caller's code string as the procedure's
 * only input parameter, and maps that parameter name back to the entity's Code property. The two
 * members have to agree on the name "code": if one renames it, the other must follow.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetLimitCodeByLimitCodeSelectionFactory

	internal sealed class GetLimitCodeByLimitCodeSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		#region Methods

		#region ISelectionFactory<string> Members
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, string code)
        {
            System.Data.Common.DbCommand dbCommand =
                    db.GetStoredProcCommand("GetLimitCodeByLimitCode");

            // DbType.String sends the code as text, exactly as the caller supplied it; nothing is
            // trimmed or case-folded here.
            db.AddInParameter(dbCommand, "code", System.Data.DbType.String, code);

            return dbCommand;
        }
		#endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is exact and case-sensitive, so "Code" or "CODE" throws an
            // ArgumentException whose message is the name that was given.
            if (dbParameter == "code")
            {
                return "Code";
            }
            else
            {
                // Not supported.
                throw new System.ArgumentException(dbParameter);
            }
        }

        #endregion
        #endregion
	}
	#endregion // GetLimitCodeByLimitCodeSelectionFactory
}
