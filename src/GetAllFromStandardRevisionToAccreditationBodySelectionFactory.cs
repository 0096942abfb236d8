/*
 * Builds a parameterless command that returns every StandardRevisionToAccreditationBody row, and
 * supplies a name mapper that has no names to map.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromStandardRevisionToAccreditationBodySelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The identity argument is ignored; no parameters are added.
            return db.GetStoredProcCommand("GetAllFromStandardRevisionToAccreditationBody");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Every name is rejected because the command declares no parameters. The exception's
            // ParamName is the rejected name.
            throw new ArgumentException(string.Format(
                System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
