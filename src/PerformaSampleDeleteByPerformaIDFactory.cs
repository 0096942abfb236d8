/*
 * Builds the DeletePerformaSamplesByPerformaID command, which takes a single 64-bit performa key,
 * and maps its only parameter name back to PerformaID.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class PerformaSampleDeleteByPerformaIDFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        public PerformaSampleDeleteByPerformaIDFactory()
        {
        }

        public DbCommand ConstructDeleteCommand(Database db, long performaID)
        {
            DbCommand command = db.GetStoredProcCommand("DeletePerformaSamplesByPerformaID");
            // The long key is sent as Int64; the mapper throws, with the given name as the
            // message, for anything but performaID.
            db.AddInParameter(command, "performaID", DbType.Int64, performaID);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "performaID")
            {
                return "PerformaID";
            }
            throw new ArgumentException(dbParameter);
        }
    }
}
