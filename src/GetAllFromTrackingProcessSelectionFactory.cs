/*
 * Supplies the command for the parameterless GetAllFromTrackingProcess stored procedure and a name
 * mapper that recognises no parameter names.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{

    internal sealed class GetAllFromTrackingProcessSelectionFactory  : ISelectionFactory< NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        public DbCommand ConstructSelectCommand(Database db,   NullableIdentity nullableIdentity)
        {
            // The identity argument is ignored, and the command gets no parameters.
            return db.GetStoredProcCommand("GetAllFromTrackingProcess");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Every name is rejected with ArgumentException, since the command declares no
            // parameters to map.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
}
		#endregion
}
