using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class which represents the mapping between object database parameter and object model property name,
	/// when fetching from database a int instance.
	/// </summary>
	internal sealed class GetNameValueSetByNameValueSetIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, int nameValueSetID)
		{
			DbCommand cmd = db.GetStoredProcCommand("GetNameValueSetByNameValueSetID");
			db.AddInParameter(cmd, "nameValueSetID", DbType.Int32, nameValueSetID);
			return cmd;
		}
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The returned name keeps the parameter's lower camel case rather than the property's
			// casing.
			switch(dbParameter)
			{
			case "nameValueSetID":
				return "nameValueSetID";
			default:
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
				GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
