/*
 * Creates the command for the stored procedure GetAllFromJobElement, which takes no parameters.
 * Its mapper rejects every parameter name.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetAllFromJobElementSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper 
    {
        #region Construction

        public GetAllFromJobElementSelectionFactory()
        {
        }

        #endregion
 
        #region ISelectionFactory<NullableIdentity> Implementation

        /// <summary>
        /// The identity argument is never read, so any value, including null, produces the same
        /// command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromJobElement");
        }

        #endregion
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Unlike the other mappers, this passes dbParameter as the exception message itself
            // and sets no parameter name.
            throw new ArgumentException(dbParameter);
        }
    }
}
