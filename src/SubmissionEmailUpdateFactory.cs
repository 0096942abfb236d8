/*
 * Builds the UpdateSubmissionEmail stored-procedure command from a SubmissionEmail and maps
 * procedure parameter names back to entity property names. It matches the insert factory except in
 * two ways. The key is sent as an ordinary input that picks the row to update, and no output
 * parameter is declared, so nothing is written back to the entity. The mapper accepts the same
 * fifteen names the insert mapper does.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// One instance serves as the update factory and as the mapper used to name the property in a
    /// validation error from this procedure.
    /// </summary>
    internal class SubmissionEmailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SubmissionEmail>
    {
        public System.Data.Common.DbCommand ConstructUpdateCommand(Database db, SubmissionEmail submissionEmail)
        {
            DbCommand cmd  = db.GetStoredProcCommand("UpdateSubmissionEmail");

            // The ID is added first and without a null check. Its value decides which row the
            // procedure updates, so an entity that was never loaded or inserted carries whatever
            // default ID it holds.
            db.AddInParameter(cmd, "submissionEmailID", DbType.Int32, submissionEmail.SubmissionEmailID);

            // As in the insert command, a null property still declares its parameter, only without
            // a value, so the procedure sees every parameter on each call.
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
            // EmailBody goes as Binary, the same type the insert command uses.
            if (submissionEmail.EmailBody == null)
                db.AddInParameter(cmd, "emailBody", DbType.Binary);
            else
                db.AddInParameter(cmd, "emailBody", DbType.Binary, submissionEmail.EmailBody);
            // The attachment counts are passed with their values directly, with no null branch.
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
            // The created and last-updated audit fields are sent as supplied; nothing here fills
            // in timestamps.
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

            // No output parameter is declared, so the entity's ID and other properties are left
            // unchanged by this factory.
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The mapping matches the insert mapper exactly. For example, "lastUpdatedBy" maps to
            // LastUpdatedBy and "submissionEmailID" maps to SubmissionEmailID.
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

                // An unknown name, including a different casing of a known one, throws
                // ArgumentException with that name as its parameter name.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
