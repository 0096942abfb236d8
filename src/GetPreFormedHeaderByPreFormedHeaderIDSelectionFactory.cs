/*
 * Builds the stored-procedure command for a lookup by one header ID, passing the int as the Int32
 * parameter preFormedHeaderID. The mapper accepts only that parameter name and returns it
 * unchanged, so a validation error on it keeps the database spelling. Any other name raises
 * RepositoryFailureException.
 */
#region References

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetPreFormedHeaderByPreFormedHeaderIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public GetPreFormedHeaderByPreFormedHeaderIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, int preFormedHeaderID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetPreFormedHeaderByPreFormedHeaderID");
            // The parameter name here must match the mapper's case below, because the switch
            // compares the strings exactly.
            db.AddInParameter(dbCommand, "preFormedHeaderID", DbType.Int32, preFormedHeaderID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "preFormedHeaderID": return "preFormedHeaderID";
                default: throw new RepositoryFailureException(dbParameter);
            }
        }
    } //end of class GetPreFormedHeaderByPreFormedHeaderIDSelectionFactory
}
