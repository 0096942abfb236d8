using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // This class implements the ISelectionFactory interface. Each instance
    // of a class which implements ISelectionFactory is responsible for
    // producing a DbCommand object which will select some entity or set of 
    // entities from the database given some identity object which uniquely 
    // identifies entities within the problem domain.
    internal sealed class GetAllFromFormSelectionFactory : ISelectionFactory<NullableIdentity>
    {

        /// <summary>
        /// The procedure takes no parameters, so the identity argument is ignored.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromForm");
        }

        /// <summary>
        /// There are no parameters to map, so every name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

    }
}
