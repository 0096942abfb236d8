/*
 * Builds the parameterless GetAllFromHazardToCountry stored-procedure command. The
 * NullableIdentity argument is accepted to fit the selection-factory interface but is never read.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromHazardToCountrySelectionFactory : ISelectionFactory<NullableIdentity>
    {
        public GetAllFromHazardToCountrySelectionFactory()
        {
        }
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromHazardToCountry");
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command has no parameters, so every name passed in is rejected with an
            // ArgumentException carrying that name as its parameter name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
