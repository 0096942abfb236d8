/*
 * Builds the command that runs the DeleteNormaliseSet stored procedure for one NormaliseSet ID,
 * and maps that parameter name for the caller.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class NormaliseSetDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory Members

		/// <summary>
		/// Only the key is sent, and the command is returned without being run. The caller executes
		/// it and sees whatever outcome the procedure reports.
		/// </summary>
		public DbCommand ConstructDeleteCommand(Database db, int normaliseSetID)
		{
			DbCommand cmd = db.GetStoredProcCommand("DeleteNormaliseSet");
			
			db.AddInParameter(cmd, "normaliseSetID", DbType.Int32, normaliseSetID);
						
			return cmd;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// normaliseSetID maps to itself in camelCase. Every other name throws
			// ArgumentException.
			switch(dbParameter)
			{ 					
				case "normaliseSetID":
					return "normaliseSetID";
				default :
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
