using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class that constructs the select command for the entity SQCGroupDetail.
    /// </summary>
    internal sealed class GetAllFromSQCGroupDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {

        /// <summary>
        /// Constructs the GetAllFromSQCGroupDetail select command.
        /// </summary>
        /// <param name="db">Database.</param>
        /// <param name="nullableIdentity">Not used.</param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, so the identity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromSQCGroupDetail");
        }
        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns></returns>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // No parameters are sent, so any name reported by a database error is unknown and
            // throws.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
