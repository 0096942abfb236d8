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
	/// when calling delete for int instance.
	/// </summary>
	internal sealed class NameValueSetDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Only the identifier is sent; whether dependent rows block the delete is decided by the
		/// procedure.
		/// </summary>
		public DbCommand ConstructDeleteCommand(Database db, int nameValueSetID)
		{
			DbCommand cmd = db.GetStoredProcCommand("DeleteNameValueSet");
			db.AddInParameter(cmd, "nameValueSetID", DbType.Int32, nameValueSetID);
			return cmd;
		}
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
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
