/*
 * Builds the command for the parameterless GetAllFromBuyer procedure; the NullableIdentity
 * argument is ignored.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromBuyerSelectionFactory : ISelectionFactory<NullableIdentity>
    {

        public GetAllFromBuyerSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity domainObject)
        {
            return db.GetStoredProcCommand("GetAllFromBuyer");
        }

        /// <summary>
        /// With no parameters to map, every name throws ArgumentException, so a validation error
        /// from this procedure cannot be tied to a property.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
