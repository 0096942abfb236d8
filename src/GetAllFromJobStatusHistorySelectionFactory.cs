/*
 * Supplies the command for the GetAllFromJobStatusHistory stored procedure, which takes no
 * parameters, and rejects every parameter-name lookup.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates the GetAllFromJobStatusHistory stored procedure
    /// </summary>
    internal sealed class GetAllFromJobStatusHistorySelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure has no parameters, so the nullableIdentity argument is not read.
            return db.GetStoredProcCommand("GetAllFromJobStatusHistory");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        { 
            // Any name reaches this throw, null included. The message comes from
            // GenericResources.InvalidParameterName, and the given name becomes the exception's
            // ParamName.
            throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, 
                                               GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
