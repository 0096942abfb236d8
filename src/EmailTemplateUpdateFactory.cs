/*
 * Builds the stored-procedure command that writes an EmailTemplate's fields back to the database,
 * and turns the procedure's parameter names back into entity property names. The repository's Save
 * gives an instance of this class to the base Save. On a SqlException it passes the same instance
 * to HandleSqlException, which splits the first error message on ':' and looks up the part before
 * the colon here. The parameter names added in ConstructUpdateCommand and the cases in the mapper
 * therefore have to stay in step: each of the seventeen names added has a matching case.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// This class encapsulates creating the SQL and assigning the lookup parameters necessary to update a row in the EmailTemplate table in the TALRIRIX_DAT database.
    /// </summary>
    internal class EmailTemplateUpdateFactory : BraveNor.LIMS.DAL.DataAccess.IDbToBusinessEntityNameMapper, BraveNor.LIMS.DAL.DataAccess.IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EmailTemplateUpdateFactory"/> class.
        /// </summary>
        public EmailTemplateUpdateFactory()
        {
        }

        /// <summary>
        /// This method creates a database command with the information needed to update a EmailTemplate in the database.
        /// </summary>
        /// <param name="database">A database object.</param>
        /// <param name="emailTemplate">A EmailTemplate object.</param>
        /// <returns>A DbCommand object.</returns>
        public System.Data.Common.DbCommand ConstructUpdateCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database database, BraveNor.LIMS.DAL.BusinessEntities.EmailTemplate emailTemplate)
        {
            // The procedure has to accept every name added below, including the creation audit
            // fields, which are sent on every update as well as the changed values.
            System.Data.Common.DbCommand cmd = database.GetStoredProcCommand("UpdateEmailTemplate");

            // The template's ID is added with its value as it stands, with no null or HasValue
            // check, unlike each field that follows.
            database.AddInParameter(cmd, "emailTemplateID", DbType.Int32, emailTemplate.EmailTemplateID);

            // Each reference-typed field follows the same two-way pattern. With a value, the value
            // is sent. When it is null, the overload without a value declares the parameter
            // anyway, so the command carries the same seventeen names whatever the entity holds.
            // For instance, a template whose Subject is null still yields a "subject" parameter,
            // just with no value supplied.
            if (null != emailTemplate.TemplateName)
            {
                database.AddInParameter(cmd, "templateName", DbType.String, emailTemplate.TemplateName);
            }
            else
            {
                database.AddInParameter(cmd, "templateName", DbType.String);
            }

            if (null != emailTemplate.TemplateDescription)
            {
                database.AddInParameter(cmd, "templateDescription", DbType.String, emailTemplate.TemplateDescription);
            }
            else
            {
                database.AddInParameter(cmd, "templateDescription", DbType.String);
            }

            // Nullable value fields are tested with HasValue, and the nullable itself is passed
            // rather than .Value. DivisionID goes as Int16 while the other IDs go as Int32, which
            // matches the GetInt16 and GetInt32 calls the reader factories use to read them back.
            if (emailTemplate.DivisionID.HasValue)
            {
                database.AddInParameter(cmd, "divisionID", DbType.Int16, emailTemplate.DivisionID);
            }
            else
            {
                database.AddInParameter(cmd, "divisionID", DbType.Int16);
            }

            if (emailTemplate.LocationID.HasValue)
            {
                database.AddInParameter(cmd, "locationID", DbType.Int32, emailTemplate.LocationID);
            }
            else
            {
                database.AddInParameter(cmd, "locationID", DbType.Int32);
            }

            if (emailTemplate.ClientID.HasValue)
            {
                database.AddInParameter(cmd, "clientID", DbType.Int32, emailTemplate.ClientID);
            }
            else
            {
                database.AddInParameter(cmd, "clientID", DbType.Int32);
            }

            if (emailTemplate.ProductID.HasValue)
            {
                database.AddInParameter(cmd, "productID", DbType.Int32, emailTemplate.ProductID);
            }
            else
            {
                database.AddInParameter(cmd, "productID", DbType.Int32);
            }

            if (emailTemplate.GradeID.HasValue)
            {
                database.AddInParameter(cmd, "gradeID", DbType.Int32, emailTemplate.GradeID);
            }
            else
            {
                database.AddInParameter(cmd, "gradeID", DbType.Int32);
            }

            if (emailTemplate.LayoutID.HasValue)
            {
                database.AddInParameter(cmd, "layoutID", DbType.Int32, emailTemplate.LayoutID);
            }
            else
            {
                database.AddInParameter(cmd, "layoutID", DbType.Int32);
            }

            if (null != emailTemplate.Subject)
            {
                database.AddInParameter(cmd, "subject", DbType.String, emailTemplate.Subject);
            }
            else
            {
                database.AddInParameter(cmd, "subject", DbType.String);
            }

            if (null != emailTemplate.Body)
            {
                database.AddInParameter(cmd, "body", DbType.String, emailTemplate.Body);
            }
            else
            {
                database.AddInParameter(cmd, "body", DbType.String);
            }

            // A null Active takes the no-value branch like the other fields; it is not turned into
            // false.
            if (emailTemplate.Active.HasValue)
            {
                database.AddInParameter(cmd, "active", DbType.Boolean, emailTemplate.Active);
            }
            else
            {
                database.AddInParameter(cmd, "active", DbType.Boolean);
            }

            if (emailTemplate.Flags.HasValue)
            {
                database.AddInParameter(cmd, "flags", DbType.Int32, emailTemplate.Flags);
            }
            else
            {
                database.AddInParameter(cmd, "flags", DbType.Int32);
            }

            // The reader factories leave a property unset when its column was DBNull, so an entity
            // loaded that way sends createdOn and createdBy here with no value.
            if (emailTemplate.CreatedOn.HasValue)
            {
                database.AddInParameter(cmd, "createdOn", DbType.DateTime, emailTemplate.CreatedOn);
            }
            else
            {
                database.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }

            if (null != emailTemplate.CreatedBy)
            {
                database.AddInParameter(cmd, "createdBy", DbType.String, emailTemplate.CreatedBy);
            }
            else
            {
                database.AddInParameter(cmd, "createdBy", DbType.String);
            }

            // LastUpdatedOn is taken from the entity as it is; nothing in this method stamps the
            // current time, so the caller sets it if it should change.
            if (emailTemplate.LastUpdatedOn.HasValue)
            {
                database.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, emailTemplate.LastUpdatedOn);
            }
            else
            {
                database.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }

            if (null != emailTemplate.LastUpdatedBy)
            {
                database.AddInParameter(cmd, "lastUpdatedBy", DbType.String, emailTemplate.LastUpdatedBy);
            }
            else
            {
                database.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }

            // The command is returned without being executed.
            return cmd;
        }

        /// <summary>
        /// This method encapsulates mapping from the parameter name in a database command object to the corresponding property in the business objects.
        /// </summary>
        /// <param name="dbParameter">The name of the parameter as it appears in an SQL command object.</param>
        /// <returns>A string representing the name of the property in the business object that is mapped to the parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch uses exact, case-sensitive matching, so a name such as "LayoutID" falls
            // to the default branch while "layoutID" matches. Example: if HandleSqlException gets
            // the message "layoutID:must be set", it splits it into "layoutID" and "must be set",
            // and this switch turns "layoutID" into "LayoutID" for the
            // RepositoryValidationException.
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
                // An unmatched name throws ArgumentException, with the unmatched text as its
                // parameter name. When this happens inside HandleSqlException, that exception
                // takes the place of the validation exception being built there.
                default:
                    // The parameter does not exist in the database command object.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
