/*
 * Builds the delete command for one asset sub type as a stored procedure call with a single Int32
 * key parameter. It also maps that parameter's name back to the business entity property of the
 * same name, and throws ArgumentException for any other name.
 */
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;



namespace BraveNor.LIMS.DAL.DataAccess
{
#region AssetSubTypeDeleteFactory
	internal sealed class AssetSubTypeDeleteFactory : IDeleteFactory<Int32>,
		IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory<Int32> Members
		public DbCommand ConstructDeleteCommand(Database db,
			Int32 AssetSubTypeID
			)
		{
            
			DbCommand cmd = db.GetStoredProcCommand("DeleteAssetSubType");
			db.AddInParameter(cmd, "AssetSubTypeID",  DbType.Int32, AssetSubTypeID);
			return cmd;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
                
                case "AssetSubTypeID":
					return "AssetSubTypeID";

				// Only the one parameter added in ConstructDeleteCommand is known here, so any new
				// parameter needs a matching case or its lookup will throw.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                    GenericResources.InvalidParameterName), dbParameter);
			}
              
		}
		#endregion
	}

#endregion

}
