/*
 * Builds the parameterless command for the GetAllFromStorageMovement procedure and, as a name
 * mapper, rejects every parameter name.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromStorageMovementSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The NullableIdentity argument is not read; it only satisfies ISelectionFactory.
            return db.GetStoredProcCommand("GetAllFromStorageMovement");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
                   // With no names to map, a validation error routed here by HandleSqlException
                   // surfaces as an ArgumentException instead of a RepositoryValidationException.
                   throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
