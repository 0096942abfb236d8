/*
 * Builds the InsertSubmissionEmail stored-procedure command from a SubmissionEmail, then writes
 * the database-generated key back into the entity. The caller first builds the command with
 * ConstructInsertCommand, and SetNewID reads its output parameter once the command has run. The
 * mapper translates the procedure's lower-camel parameter names into entity property names. In the
 * repository, the text before the first ':' of a validation error message is passed to it, so the
 * error can be tied to a property.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// One instance serves as both the insert factory and the name mapper, so the repository can
    /// build the command and interpret its validation errors with the same object.
    /// </summary>
    internal sealed class SubmissionEmailInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SubmissionEmail>
    {
        /// <summary>
        /// Each nullable property is added with the value-less AddInParameter overload when it is
        /// null. Either way the parameter is declared, so the procedure always receives its full
        /// parameter list.
        /// </summary>
        public System.Data.Common.DbCommand ConstructInsertCommand(Database db, SubmissionEmail submissionEmail)
        {
            DbCommand cmd  = db.GetStoredProcCommand("InsertSubmissionEmail");

            // The null branch declares the parameter without a value instead of passing null as
            // the value.
            if (submissionEmail.SubmissionEmailName == null)
                db.AddInParameter(cmd, "submissionEmailName", DbType.String);
            else
                db.AddInParameter(cmd, "submissionEmailName", DbType.String, submissionEmail.SubmissionEmailName);
            if (submissionEmail.Subject == null)
                db.AddInParameter(cmd, "subject", DbType.String);
            else
                db.AddInParameter(cmd, "subject", DbType.String, submissionEmail.Subject);
            if (submissionEmail.Sender == null)
                db.AddInParameter(cmd, "sender", DbType.String);
            else
                db.AddInParameter(cmd, "sender", DbType.String, submissionEmail.Sender);
            if (submissionEmail.ToAddress == null)
                db.AddInParameter(cmd, "toAddress", DbType.String);
            else
                db.AddInParameter(cmd, "toAddress", DbType.String, submissionEmail.ToAddress);
            if (submissionEmail.CCAddresses == null)
                db.AddInParameter(cmd, "cCAddresses", DbType.String);
            else
                db.AddInParameter(cmd, "cCAddresses", DbType.String, submissionEmail.CCAddresses);
            // EmailBody is sent as Binary, so it is passed through as raw bytes rather than as
            // text.
            if (submissionEmail.EmailBody == null)
                db.AddInParameter(cmd, "emailBody", DbType.Binary);
            else
                db.AddInParameter(cmd, "emailBody", DbType.Binary, submissionEmail.EmailBody);
            // The two attachment counts are added with their values directly, with no null branch.
            db.AddInParameter(cmd, "attachmentCount", DbType.Int32, submissionEmail.AttachmentCount);
            db.AddInParameter(cmd, "pDFAttachmentCount", DbType.Int32, submissionEmail.PDFAttachmentCount);
            if (submissionEmail.StatusID == null)
                db.AddInParameter(cmd, "statusID", DbType.Int32);
            else
                db.AddInParameter(cmd, "statusID", DbType.Int32, submissionEmail.StatusID);
            if (submissionEmail.Flags == null)
                db.AddInParameter(cmd, "flags", DbType.Int32);
            else
                db.AddInParameter(cmd, "flags", DbType.Int32, submissionEmail.Flags);
            // The audit fields are passed as the caller supplies them; this command sets no
            // timestamps or user names itself.
            if (submissionEmail.CreatedOn == null)
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, submissionEmail.CreatedOn);
            if (submissionEmail.CreatedBy == null)
                db.AddInParameter(cmd, "createdBy", DbType.String);
            else
                db.AddInParameter(cmd, "createdBy", DbType.String, submissionEmail.CreatedBy);
            if (submissionEmail.LastUpdatedOn == null)
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, submissionEmail.LastUpdatedOn);
            if (submissionEmail.LastUpdatedBy == null)
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, submissionEmail.LastUpdatedBy);

            // This output parameter is 4 bytes wide to match Int32. The procedure returns the new
            // row's key in it, which SetNewID reads back.
            db.AddOutParameter(cmd, "submissionEmailID", DbType.Int32, 4);

            return cmd;
        }

        public void SetNewID(Database db, DbCommand command, SubmissionEmail submissionEmail)
        {
            // Valid only after the command has executed. The value is cast straight to int, so a
            // DBNull output makes the cast throw instead of leaving the ID unset.
            int ID = (int)db.GetParameterValue(command, "SubmissionEmailID");
            submissionEmail.SubmissionEmailID = ID;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The names are the procedure's parameter names. For example, a validation message
            // beginning "cCAddresses:" maps to CCAddresses, and "pDFAttachmentCount:" maps to
            // PDFAttachmentCount.
            switch (dbParameter)
            {
                case "submissionEmailID":
                    return "SubmissionEmailID";
                case "submissionEmailName":
                    return "SubmissionEmailName";
                case "subject":
                    return "Subject";
                case "sender":
                    return "Sender";
                case "toAddress":
                    return "ToAddress";
                case "cCAddresses":
                    return "CCAddresses";
                case "emailBody":
                    return "EmailBody";
                case "attachmentCount":
                    return "AttachmentCount";
                case "pDFAttachmentCount":
                    return "PDFAttachmentCount";
                case "statusID":
                    return "StatusID";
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

                // Any name not listed, including a different casing such as "Subject", throws
                // ArgumentException with that name as its parameter name.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
