/*
 * Builds the command that deletes one spec comment by its int ID, and maps that single parameter
 * name back to the entity property for error reporting.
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
    /// SpecCommentDeleteFactory
    /// </summary>
	internal sealed class SpecCommentDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
        /// <summary>
        /// Build
        /// </summary>
        /// <param name="db"></param>
        /// <param name="SpecCommentID"></param>
        /// <returns></returns>
		public DbCommand ConstructDeleteCommand(Database db, int SpecCommentID)
		{
			/* Create command for the stored procedure specified. */
			DbCommand deleteCommand = db.GetStoredProcCommand("DeleteSpecComment");
			
			// Typed Int32 to match the int argument, unlike the Int64 source system delete; the
			// mapper below accepts only this exact capitalized name, so any other spelling throws
			// ArgumentException.
			db.AddInParameter(deleteCommand, "SpecCommentID", DbType.Int32, SpecCommentID);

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
				case "SpecCommentID":
					return "SpecCommentID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
