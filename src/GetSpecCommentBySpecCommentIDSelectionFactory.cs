/*
 * Builds the command for the stored procedure that fetches one spec comment by its integer ID, and
 * maps that one parameter name back to the entity property when an error names it.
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
    /// GetSpecCommentBySpecCommentIDSelectionFactory
    /// </summary>
	internal sealed class GetSpecCommentBySpecCommentIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
        /// <summary>
        /// Build
        /// </summary>
        /// <param name="db"></param>
        /// <param name="SpecCommentID"></param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, int SpecCommentID)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetSpecCommentBySpecCommentID");
            // The name is spelled SpecCommentID here, matching the mapper's only case; renaming
            // the parameter needs both places changed, or validation errors naming it end in
            // ArgumentException.
            db.AddInParameter(selectCommand, "SpecCommentID", DbType.Int32, SpecCommentID);
            return selectCommand;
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
