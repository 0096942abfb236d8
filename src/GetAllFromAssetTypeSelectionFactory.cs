/*
 * Supplies the parameterless command that lists every asset type; the NullableIdentity argument is
 * ignored. The command has no parameters to map, so the name mapper rejects every name with
 * ArgumentException. The repository's error handler would then raise that ArgumentException in
 * place of a validation exception.
 */
using bvo = BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{ 
   internal sealed class GetAllFromAssetTypeSelectionFactory : ISelectionFactory<NullableIdentity>
    {
        #region ISelectionFactory<NullableIdentity> Members

        public DbCommand ConstructSelectCommand(Database db,NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromAssetType");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            //nothing to write in this case
            throw new ArgumentException(
						string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
						dbParameter);
        }

        #endregion
    }
}
