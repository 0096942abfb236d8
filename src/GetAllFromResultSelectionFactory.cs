/*
 * Builds a call to the GetAllFromResult stored procedure with no parameters; the identity argument
 * passed to ConstructSelectCommand is not read.
 */
using System;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromResultSelectionFactory : ISelectionFactory<NullableIdentity>,
     IDbToBusinessEntityNameMapper
	{
		#region Public Methods

        public GetAllFromResultSelectionFactory()
        {
        }

		/// <summary>
		/// Constructs the select command.
		/// </summary>
		/// <param name="db">The db.</param>
        /// <param name="nullableIdentity">The nullable identity.</param>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
            return db.GetStoredProcCommand("GetAllFromResult");
		}

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Because the command has no parameters, every name passed here is unknown and throws
            // with that name as the message.
            throw new ArgumentException(dbParameter);
        }
        #endregion
	}
}
