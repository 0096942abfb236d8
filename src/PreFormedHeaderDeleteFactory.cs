/*
 * Builds the command for the DeletePreFormedHeader stored procedure, passing the header ID as its
 * single input. It maps that one parameter name back to a property name and throws
 * ArgumentException for any other name.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class PreFormedHeaderDeleteFactory : IDeleteFactory<int>
        , IDbToBusinessEntityNameMapper
    {
	    public DbCommand ConstructDeleteCommand(Database db, int preFormedHeaderID)
	    {
		    DbCommand command = db.GetStoredProcCommand("DeletePreFormedHeader");
		    db.AddInParameter(command, "preFormedHeaderID", DbType.Int32, preFormedHeaderID); 
					
		  return command;
	    }

	    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is exact and case-sensitive, so only this spelling maps.
            if(dbParameter == "preFormedHeaderID")
                return "preFormedHeaderID";
            else 
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
