/*
 * Builds the DeleteDisposalMethod stored-procedure command for one 32-bit ID. It also maps that
 * procedure's single parameter name back to the entity property when a validation error cites it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;

using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class DisposalMethodDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        public DisposalMethodDeleteFactory()
        {
        }

        public DbCommand ConstructDeleteCommand(Database db, Int32
							 DisposalMethodID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteDisposalMethod");
            // The parameter is spelled DisposalMethodID, the same spelling the mapper accepts;
            // renaming one without the other makes the mapper throw.
            db.AddInParameter(dbCommand, "DisposalMethodID", DbType.Int32, DisposalMethodID);

            return dbCommand;  

        }

        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only this exact, case-sensitive name is recognised; any other name raises
            // ArgumentException.
            if (dbParameter == "DisposalMethodID")
                return "DisposalMethodID";

            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
