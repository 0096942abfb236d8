/*
 * Builds the DeleteScheme stored-procedure command for one scheme, passing its ID as the Int32
 * parameter schemeID. The mapper recognises only that exact name and throws ArgumentException for
 * any other.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class SchemeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory<int> Members
		
        public DbCommand ConstructDeleteCommand(Database db, int schemeID)
		{
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteScheme");
            db.AddInParameter(dbCommand, "schemeID", DbType.Int32, schemeID);

            return dbCommand;
		}

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			switch (dbParameter)
			{
				case "schemeID":
					return "schemeID";
				default:
					throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
        }		
		#endregion
	}
}
