/*
 * Builds the command for the get-all procedure, which takes no parameters.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region

    using System;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    #endregion

    /// <summary>
    ///     Facory for retrieving data from database using
    ///     business entity type
    ///     <see cref="EmailTemplateAndDistributionListDetail" />
    /// </summary>
    internal sealed class GetAllFromEmailTemplateAndDistributionListDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods and Operators

        /// <summary>
        /// The nullableIdentity argument is ignored, so any value, including null, produces the
        /// same command.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromEmailTemplateAndDistributionListDetail");
        }

        /// <summary>
        /// The command carries no parameters, so no name is valid and every call throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
