/*
 * Creates the command for the GetAllFromUserGroupDetail stored procedure, which is sent with no
 * parameters, and rejects every parameter name given to its mapper.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    internal sealed class GetAllFromUserGroupDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromUserGroupDetail");
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {

            // No parameter name can match here, so any name taken from a validation error ends in
            // an ArgumentException carrying that name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

    }
}
