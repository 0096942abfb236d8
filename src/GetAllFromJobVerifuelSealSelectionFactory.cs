/*
 * Builds the command that runs the GetAllFromJobVerifuelSeal stored procedure with no parameters.
 * The NullableIdentity argument is accepted for the interface but never read, so any value, null
 * included, gives the same command.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromJobVerifuelSealSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        { 
            return db.GetStoredProcCommand("GetAllFromJobVerifuelSeal");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members        

        /// <summary>
        /// No parameter name can be mapped because the command declares none, so every name throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);            
        }

        #endregion        
    }
}
