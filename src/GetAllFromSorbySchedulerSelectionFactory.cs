/*
 * Builds the command for the parameterless stored procedure GetAllFromSorbyScheduler and acts as a
 * name mapper that has no parameters to map.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromSorbySchedulerSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {

        #region Construct Select Command

        /// <summary>
        /// The identity argument is ignored, and the command carries no parameters.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSorbyScheduler");
        }

        #endregion Construct Select Command

        #region Map Database Parameter to Business Entity Property

        /// <summary>
        /// Because the procedure takes no parameters, every name given here throws an
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion Map Database Parameter to Business Entity Property

    }
}
