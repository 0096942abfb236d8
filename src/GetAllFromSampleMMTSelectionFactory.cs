/*
 * Builds the command for the GetAllFromSampleMMT stored procedure, which carries no parameters. It
 * rejects every parameter-name mapping.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromSampleMMTSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
        #region ISelectionFactory Members

        /// <summary>
        /// nullableIdentity is not read, so the command has no parameters whatever is passed in.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSampleMMT");
        }

        #endregion

		#region IDbParameterToBusinessEntityNameMapper Members

		/// <summary>
		/// With no parameters to map, every name throws an ArgumentException whose parameter name
		/// is the string passed in.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			ArgumentException ex = new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			throw ex;
		}

		#endregion
	}
}
