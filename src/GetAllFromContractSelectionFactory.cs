/*
 * Builds the command for the stored procedure that returns all contracts. That procedure takes no
 * parameters, so the identity argument is ignored and the name mapper has nothing to map.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using GenericResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;

namespace BraveNor.LIMS.DAL.DataAccess {
    internal sealed class GetAllFromContractSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper {
        // NOTE: there's no point in implementing or extending a Map method, since GetAllFromContract accepts no parameters.
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, NullableIdentity nullableIdentity) {
            return db.GetStoredProcCommand("GetAllFromContract");
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Throws for any name, and the name is passed as the exception's ParamName, because the
        /// command defines no parameters that could match.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) 
        {
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
