/*
 * Builds a stored-procedure command that carries a whole set of header IDs as one String
 * parameter, preFormedHeaderIDs. This code neither splits nor checks that string, so its format is
 * whatever the procedure expects. The mapper knows only that one name and returns it unchanged.
 * Any other name raises RepositoryFailureException.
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
    internal sealed class GetManyPreFormedHeaderByPreFormedHeaderIDsSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public GetManyPreFormedHeaderByPreFormedHeaderIDsSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, string preFormedHeaderIDs)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetManyPreFormedHeaderByPreFormedHeaderIDs");
            db.AddInParameter(dbCommand, "preFormedHeaderIDs", DbType.String, preFormedHeaderIDs);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "preFormedHeaderIDs": return "preFormedHeaderIDs";
                default: throw new RepositoryFailureException(dbParameter);
            }
        }
    } //end of class GetManyPreFormedHeaderByPreFormedHeaderIDsSelectionFactory
}
