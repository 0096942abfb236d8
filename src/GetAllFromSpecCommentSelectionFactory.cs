/*
 * Builds the command for the stored procedure that lists all spec comments; the NullableIdentity
 * argument is not read and no parameters are added.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetAllFromSpecCommentSelectionFactory
    /// </summary>
	internal sealed class GetAllFromSpecCommentSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
        /// <summary>
        /// Build
        /// </summary>
        /// <param name="db"></param>
        /// <param name="nullableIdentity"></param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSpecComment");
        }

        /// <summary>
        /// Map
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The switch has no cases, so any parameter name passed in, for example one taken from
			// a validation error, ends in an ArgumentException whose paramName is that name.
			switch (dbParameter)
			{
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
