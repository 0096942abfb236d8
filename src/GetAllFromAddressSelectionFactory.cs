/*
 * Supplies the parameterless stored-procedure command dbo.GetAllFromAddress. Because it sends no
 * parameters, its name mapper has nothing to map and rejects every name.
 */
using System;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetAllFromAddressSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper 
    {
        #region Construction

        public GetAllFromAddressSelectionFactory()
        {
        }

        #endregion

        #region ISelectionFactory<NullableIdentity> Implementation

        /// <summary>
        /// nullableIdentity is never read, so any value, including null, produces the same command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("dbo.GetAllFromAddress");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Implementation

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameter names exist for this command, so every call throws ArgumentException
            // with dbParameter as the parameter name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
