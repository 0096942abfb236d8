/*
 * Builds the command that fetches email spooler data for one 64-bit ID through the
 * GetEmailSpoolerByEmailSpoolerID stored procedure.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetEmailSpoolerByEmailSpoolerIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        public GetEmailSpoolerByEmailSpoolerIDSelectionFactory()
        {
        }

        /// <summary>
        /// The ID is always sent as an Int64 value. There is no empty case, because the argument
        /// type is a plain long.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, long emailSpoolerID)
        {
            DbCommand cmd;
            cmd = db.GetStoredProcCommand("GetEmailSpoolerByEmailSpoolerID");
            db.AddInParameter(cmd, "emailSpoolerID", DbType.Int64, emailSpoolerID);
            return cmd;
        }

        /// <summary>
        /// Only emailSpoolerID is known, and it comes back unchanged, keeping its lower-case first
        /// letter, whereas the update mapper returns EmailSpoolerID. Any other name throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if ((dbParameter == "emailSpoolerID"))
            {
                return "emailSpoolerID";
            }
            throw new ArgumentException(dbParameter);
        }
    }
}
