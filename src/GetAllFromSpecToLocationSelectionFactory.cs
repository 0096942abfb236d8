/*
 * Produces the command for the GetAllFromSpecToLocation stored procedure, which takes no
 * parameters. The NullableIdentity argument is never read, so any instance, or null, gives the
 * same command.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromSpecToLocationSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        public GetAllFromSpecToLocationSelectionFactory() { }

		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSpecToLocation");
        }

        #endregion

        #region IDbToBusinessEntityMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// The command has no parameters to map, so every name is rejected with an
			// ArgumentException whose message comes from the InvalidParameterName resource.
			throw new ArgumentException(
				string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
				dbParameter);
        }
		#endregion
    }
}
