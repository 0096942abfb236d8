/*
 * Builds the command that fetches one EmailTemplateAndDistributionListDetail by its integer ID,
 * and maps the one parameter name it uses back to the entity property.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region

    using System;
    using System.Data;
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
    internal sealed class GetEmailTemplateAndDistributionListDetailByEmailTemplateAndDistributionListDetailIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods and Operators

        /// <summary>
        /// The ID is always sent with a value because it is a plain int. An ID with no matching row
        /// is not detected here, only by whatever reads the results.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int EmailTemplateAndDistributionListDetailID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetEmailTemplateAndDistributionListDetailByEmailTemplateAndDistributionListDetailID");
            db.AddInParameter(dbCommand, "EmailTemplateAndDistributionListDetailID", DbType.Int32, EmailTemplateAndDistributionListDetailID);
            return dbCommand;
        }

        /// <summary>
        /// Only the exact PascalCase name is accepted; the camelCase spelling used by the update
        /// factory throws here.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "EmailTemplateAndDistributionListDetailID":
                    return "EmailTemplateAndDistributionListDetailID";
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
