/*
 * Builds the command that runs the DeleteFileTransferSpooler stored procedure for one record ID.
 * It also maps that procedure's parameter name back to a property name when the repository turns a
 * SQL validation error into an exception.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class FileTransferSpoolerDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory Members

		public DbCommand ConstructDeleteCommand(Database db, int fileTransferSpoolerID)
		{
			DbCommand deleteCommand = db.GetStoredProcCommand("DeleteFileTransferSpooler");
			db.AddInParameter(deleteCommand, "fileTransferSpoolerID", System.Data.DbType.Int32, fileTransferSpoolerID);

			return deleteCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "fileTransferSpoolerID":
					return "fileTransferSpoolerID";
				default:
					// Any other name throws ArgumentException, and that exception leaves the
					// repository's error handler in place of the validation exception.
					throw new ArgumentException(
						string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
						dbParameter);
			}
		}

		#endregion
	}
}
