/*
 * Builds the command that deletes one source system by its long ID, and maps that parameter's name
 * back to the entity property so the repository's HandleSqlException can report validation errors
 * against it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// SourceSystemDeleteFactory
    /// </summary>
	internal sealed class SourceSystemDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
	{
        /// <summary>
        /// Build
        /// </summary>
        /// <param name="db"></param>
        /// <param name="SourceSystemID"></param>
        /// <returns></returns>
		public DbCommand ConstructDeleteCommand(Database db, long SourceSystemID)
		{
			/* Create command for the stored procedure specified. */
			DbCommand deleteCommand = db.GetStoredProcCommand("DeleteSourceSystem");

			// The ID is typed Int64 to match the long argument; the mapper accepts only this exact
			// capitalized spelling, so a name reported in any other case throws ArgumentException.
			db.AddInParameter(deleteCommand, "SourceSystemID", DbType.Int64, SourceSystemID);

			return deleteCommand;
		}

        /// <summary>
        /// Map
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "SourceSystemID":
					return "SourceSystemID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
