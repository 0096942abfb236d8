/*
 * Builds the stored-procedure command that inserts a new email template, then copies the
 * database-generated ID back onto the entity. ConstructInsertCommand adds one input parameter per
 * property plus an output parameter for the ID. The caller runs the command and only afterwards
 * calls SetNewID, which reads that output into EmailTemplateID.
 * MapDbParameterToBusinessEntityProperty translates the camelCase parameter names, including the
 * output one, to property names. The factory holds no fields, so one instance can serve any number
 * of inserts.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region

    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    #endregion

    /// <summary>
    ///     Insert Factory for entity type <see cref="EmailTemplate" />
    /// </summary>
    internal sealed class EmailTemplateInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<EmailTemplate>
    {
        #region Public Methods and Operators

        /// <summary>
        /// The entity's own ID is not sent as input because the insert produces it. Sixteen input
        /// parameters are added in the order below, followed by the output parameter.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, EmailTemplate emailTemplate)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertEmailTemplate");
            // Reference-type properties are tested against null. A null still adds the parameter,
            // just without a value, so the procedure receives every name on every call.
            if (emailTemplate.TemplateName == null)
            {
                db.AddInParameter(dbCommand, "templateName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "templateName", DbType.String, emailTemplate.TemplateName);
            }

            if (emailTemplate.TemplateDescription == null)
            {
                db.AddInParameter(dbCommand, "templateDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "templateDescription", DbType.String, emailTemplate.TemplateDescription);
            }

            // DivisionID is declared as Int16, while the other IDs below are Int32. A value
            // outside the 16-bit range cannot be represented by that type.
            if (!emailTemplate.DivisionID.HasValue)
            {
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16);
            }
            else
            {
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16, emailTemplate.DivisionID);
            }

            if (!emailTemplate.LocationID.HasValue)
            {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32, emailTemplate.LocationID);
            }

            if (!emailTemplate.ClientID.HasValue)
            {
                db.AddInParameter(dbCommand, "clientID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "clientID", DbType.Int32, emailTemplate.ClientID);
            }

            if (!emailTemplate.ProductID.HasValue)
            {
                db.AddInParameter(dbCommand, "productID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "productID", DbType.Int32, emailTemplate.ProductID);
            }

            if (!emailTemplate.GradeID.HasValue)
            {
                db.AddInParameter(dbCommand, "gradeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "gradeID", DbType.Int32, emailTemplate.GradeID);
            }

            if (!emailTemplate.LayoutID.HasValue)
            {
                db.AddInParameter(dbCommand, "layoutID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "layoutID", DbType.Int32, emailTemplate.LayoutID);
            }

            if (emailTemplate.Subject == null)
            {
                db.AddInParameter(dbCommand, "subject", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "subject", DbType.String, emailTemplate.Subject);
            }

            if (emailTemplate.Body == null)
            {
                db.AddInParameter(dbCommand, "body", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "body", DbType.String, emailTemplate.Body);
            }

            // Active is a nullable Boolean. When it is unset, the no-value branch is taken rather
            // than sending false, so unset and false stay distinct.
            if (!emailTemplate.Active.HasValue)
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, emailTemplate.Active);
            }

            if (!emailTemplate.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, emailTemplate.Flags);
            }

            // Audit fields are taken from the entity unchanged; nothing here fills in the current
            // time or user.
            if (!emailTemplate.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, emailTemplate.CreatedOn);
            }

            if (emailTemplate.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, emailTemplate.CreatedBy);
            }

            if (!emailTemplate.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, emailTemplate.LastUpdatedOn);
            }

            if (emailTemplate.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, emailTemplate.LastUpdatedBy);
            }

            // The size 4 is the byte width of an Int32. The database fills this value only when
            // the command executes.
            db.AddOutParameter(dbCommand, "emailTemplateID", DbType.Int32, 4);
            return dbCommand;
        }

        /// <summary>
        /// Must be called after the command from ConstructInsertCommand has run, because before
        /// that the output has no value and the cast fails. The unboxing cast also throws
        /// InvalidCastException if the procedure leaves the output as DBNull, and in that case the
        /// entity's ID is left unchanged.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, EmailTemplate emailTemplate)
        {
            int iD = (int)db.GetParameterValue(command, "EmailTemplateID");
            emailTemplate.EmailTemplateID = iD;
        }

        /// <summary>
        /// Covers the output parameter as well as every input, for example emailTemplateID to
        /// EmailTemplateID. The lookup is case-sensitive.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "emailTemplateID":
                    return "EmailTemplateID";
                case "templateName":
                    return "TemplateName";
                case "templateDescription":
                    return "TemplateDescription";
                case "divisionID":
                    return "DivisionID";
                case "locationID":
                    return "LocationID";
                case "clientID":
                    return "ClientID";
                case "productID":
                    return "ProductID";
                case "gradeID":
                    return "GradeID";
                case "layoutID":
                    return "LayoutID";
                case "subject":
                    return "Subject";
                case "body":
                    return "Body";
                case "active":
                    return "Active";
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

            // Unlisted names, and null, throw with the shared resource message and the name as the
            // exception's parameter name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
