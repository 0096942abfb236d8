/*
 * Supplies the stored-procedure command that fetches all JobVerifuel rows; it adds no parameters,
 * so the NullableIdentity passed in goes unused.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromJobVerifuelSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, NullableIdentity nullableIdentity)
        {
          return db.GetStoredProcCommand("GetAllFromJobVerifuel");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No database parameter maps to an entity property, so any requested name throws
            // ArgumentException naming it.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
