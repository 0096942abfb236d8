using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory for the parameterless read of all result reporting rows.
    /// </summary>
    internal sealed class GetAllFromResultReportingSelectionFactory : ISelectionFactory<NullableIdentity>
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromResultReporting");
        }

		/// <summary>
		/// Maps the name of a business entity property to the name of a property returned from a
		/// data source provider.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameters exist, so every name throws, without the localized message the history
            // factories use.
            throw new ArgumentException(dbParameter);
        }
    }

}
