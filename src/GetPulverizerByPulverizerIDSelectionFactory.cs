/*
 * Builds the stored procedure command that fetches one pulverizer, binding the given ID to its
 * single pulverizerID parameter. It also maps that one parameter name back when an error is
 * reported.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetPulverizerByPulverizerIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
    {
       public DbCommand ConstructSelectCommand( Database db, Int32 pulverizerID )
	   {
	    DbCommand dbCommand = db.GetStoredProcCommand("GetPulverizerByPulverizerID");
        db.AddInParameter(dbCommand, "pulverizerID", DbType.Int32, pulverizerID);
		return dbCommand;
	   }

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // The name is returned unchanged, still lowercase. Any other name throws
            // ArgumentException with that name as ParamName.
            if (dbParameter == "pulverizerID")
            {
                return "pulverizerID";
            }
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
