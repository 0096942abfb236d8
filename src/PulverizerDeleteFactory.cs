/*
 * Builds the DeletePulverizer command with the pulverizer ID as its only parameter. The mapper
 * accepts only that parameter's name and returns it unchanged as "pulverizerID"; any other name
 * throws ArgumentException carrying it as ParamName.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class PulverizerDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
    {
       public DbCommand ConstructDeleteCommand( Database db, Int32 pulverizerID )
	   {
        DbCommand dbCommand = db.GetStoredProcCommand("DeletePulverizer");
        db.AddInParameter(dbCommand, "pulverizerID", DbType.Int32, pulverizerID);
		return dbCommand;
	   }

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            if (dbParameter == "pulverizerID")
            {
                return "pulverizerID";
            }
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
