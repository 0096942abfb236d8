/*
 * Turns an existing EmailSignatureTemplate into a call to the UpdateEmailSignatureTemplate stored
 * procedure, identifying the row by its key and sending every other field as an input. There is no
 * output parameter and nothing to read back after execution. The name mapper accepts the same
 * eleven parameter names as the insert factory's, so the repository can report a validation
 * failure raised by the procedure against the matching entity property.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the command object for updating data in the database.
    /// </summary>
    internal class EmailSignatureTemplateUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<EmailSignatureTemplate>
    {
        #region IUpdateFactory<EmailSignatureTemplate> Members

        public DbCommand ConstructUpdateCommand(Database db, EmailSignatureTemplate emailSignatureTemplate)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateEmailSignatureTemplate");
            // The key is added first and without a null check; it is the value that identifies the
            // row to update.
            db.AddInParameter(dbCommand, "emailSignatureTemplateID", DbType.Int32, emailSignatureTemplate.EmailSignatureTemplateID);

            // A null property adds the parameter without a value; otherwise the property value is
            // passed. The same pattern repeats for each reference or nullable field below.
            if (emailSignatureTemplate.SignatureName == null)
            {
                db.AddInParameter(dbCommand, "signatureName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "signatureName", DbType.String, emailSignatureTemplate.SignatureName);
            }

            if (emailSignatureTemplate.SignatureBody == null)
            {
                db.AddInParameter(dbCommand, "signatureBody", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "signatureBody", DbType.String, emailSignatureTemplate.SignatureBody);
            }
            // DivisionID is sent as a 16-bit integer with no null branch, so it must fit the Int16
            // range.
            db.AddInParameter(dbCommand, "divisionID", DbType.Int16, emailSignatureTemplate.DivisionID);
            if (emailSignatureTemplate.BelongTo == null)
            {
                db.AddInParameter(dbCommand, "belongTo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "belongTo", DbType.String, emailSignatureTemplate.BelongTo);
            }

            if (emailSignatureTemplate.RecordID == null)
            {
                db.AddInParameter(dbCommand, "recordID", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "recordID", DbType.String, emailSignatureTemplate.RecordID);
            }

            if (emailSignatureTemplate.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, emailSignatureTemplate.Flags);
            }

            // CreatedOn and CreatedBy are sent on update as well. The procedure therefore receives
            // whatever the entity currently holds for them, including no value when they are null.
            if (emailSignatureTemplate.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, emailSignatureTemplate.CreatedOn);
            }

            if (emailSignatureTemplate.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, emailSignatureTemplate.CreatedBy);
            }

            if (emailSignatureTemplate.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, emailSignatureTemplate.LastUpdatedOn);
            }

            if (emailSignatureTemplate.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, emailSignatureTemplate.LastUpdatedBy);
            }

            // The command is returned unexecuted; the repository's Save runs it.
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is case-sensitive. For example, "emailSignatureTemplateID" maps to
            // "EmailSignatureTemplateID", while any spelling not listed throws ArgumentException
            // carrying the unmatched name.
            switch (dbParameter)
            {
                case "emailSignatureTemplateID": return "EmailSignatureTemplateID";
                case "signatureName": return "SignatureName";
                case "signatureBody": return "SignatureBody";
                case "divisionID": return "DivisionID";
                case "belongTo": return "BelongTo";
                case "recordID": return "RecordID";
                case "flags": return "Flags";
                case "createdOn": return "CreatedOn";
                case "createdBy": return "CreatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "lastUpdatedBy": return "LastUpdatedBy";
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
