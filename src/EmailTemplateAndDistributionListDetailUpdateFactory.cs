/*
 * Builds the stored-procedure command that writes an existing
 * EmailTemplateAndDistributionListDetail back to the database, and translates the procedure's
 * parameter names into the entity's property names. ConstructUpdateCommand reads every property of
 * the entity and adds one input parameter for each, starting with the row ID.
 * MapDbParameterToBusinessEntityProperty lets a caller that holds a parameter name find the
 * property it came from. The two methods share no state, but the parameter names they use must
 * match exactly.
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
    ///     Update Factory for entity type
    ///     <see cref="EmailTemplateAndDistributionListDetail" />
    /// </summary>
    internal class EmailTemplateAndDistributionListDetailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<EmailTemplateAndDistributionListDetail>
    {
        #region Public Methods and Operators

        /// <summary>
        /// Creates the command and adds ten input parameters in a fixed order, ID first. The
        /// command is returned without being executed, so the caller runs it.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, EmailTemplateAndDistributionListDetail emailTemplateAndDistributionListDetail)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateEmailTemplateAndDistributionListDetail");
            // The ID is added without a null check, unlike every property after it.
            db.AddInParameter(dbCommand, "emailTemplateAndDistributionListDetailID", DbType.Int32, emailTemplateAndDistributionListDetail.EmailTemplateAndDistributionListDetailID);
            // Each nullable property follows the same pattern: a null still adds the parameter,
            // only without a value, so the command always carries the full set of names and types
            // whichever properties are set.
            if (emailTemplateAndDistributionListDetail.BelongsTo == null)
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String, emailTemplateAndDistributionListDetail.BelongsTo);
            }

            if (emailTemplateAndDistributionListDetail.RecordID == null)
            {
                db.AddInParameter(dbCommand, "recordID", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "recordID", DbType.String, emailTemplateAndDistributionListDetail.RecordID);
            }

            if (emailTemplateAndDistributionListDetail.DetailType == null)
            {
                db.AddInParameter(dbCommand, "detailType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "detailType", DbType.String, emailTemplateAndDistributionListDetail.DetailType);
            }

            if (emailTemplateAndDistributionListDetail.Value == null)
            {
                db.AddInParameter(dbCommand, "value", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "value", DbType.String, emailTemplateAndDistributionListDetail.Value);
            }

            // Value-type properties are tested with HasValue instead of a null comparison. When
            // set, the nullable is passed as it is and boxes to its underlying Int32.
            if (!emailTemplateAndDistributionListDetail.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, emailTemplateAndDistributionListDetail.Flags);
            }

            // CreatedOn and LastUpdatedOn are sent from the entity unchanged; this method stamps
            // no time, so any timestamp must already be on the entity.
            if (!emailTemplateAndDistributionListDetail.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, emailTemplateAndDistributionListDetail.CreatedOn);
            }

            if (emailTemplateAndDistributionListDetail.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, emailTemplateAndDistributionListDetail.CreatedBy);
            }

            if (!emailTemplateAndDistributionListDetail.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, emailTemplateAndDistributionListDetail.LastUpdatedOn);
            }

            if (emailTemplateAndDistributionListDetail.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, emailTemplateAndDistributionListDetail.LastUpdatedBy);
            }

            return dbCommand;
        }

        /// <summary>
        /// Maps the camelCase parameter names used above to PascalCase property names, for example
        /// lastUpdatedOn to LastUpdatedOn. The match is case-sensitive, so an input of BelongsTo
        /// falls through to the exception.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "emailTemplateAndDistributionListDetailID":
                    return "EmailTemplateAndDistributionListDetailID";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "detailType":
                    return "DetailType";
                case "value":
                    return "Value";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
            }

            // Any name not listed, including null, ends here. The message comes from the shared
            // resource and the unknown name is passed as the exception's parameter name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
