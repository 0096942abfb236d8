/*
 * Builds a parameterless call to the GetAllFromGradeToObject stored procedure. The identity
 * argument is required by the interface but is never read.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromGradeToObjectSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromGradeToObject");
        }

        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameters are bound, so there is no name to map and every input throws.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
