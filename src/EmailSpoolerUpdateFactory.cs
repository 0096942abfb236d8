/*
 * Builds the command that writes an EmailSpooler entity back through the UpdateEmailSpooler stored
 * procedure, and translates that command's parameter names back to entity property names.
 * ConstructUpdateCommand reads each entity property and adds one input parameter for it, so the
 * parameter list is the same whatever the entity holds. MapDbParameterToBusinessEntityProperty is
 * the reverse lookup over the same nineteen names. The class keeps no state, so one instance can
 * build any number of commands, and it only builds them: running the command is left to the
 * caller.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Resources;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements both the update-command builder and the name mapper, so every parameter name
    /// added in ConstructUpdateCommand must also appear, with identical spelling and case, in the
    /// switch below.
    /// </summary>
    internal class EmailSpoolerUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<EmailSpooler>
    {
        public EmailSpoolerUpdateFactory()
        {
        }

        /// <summary>
        /// Takes the Database object and the entity to write and returns a stored procedure command
        /// with nineteen input parameters. Nothing is executed here.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, EmailSpooler emailSpooler)
        {
            DbCommand cmd;
            cmd = db.GetStoredProcCommand("UpdateEmailSpooler");
            // Each string or nullable property follows the same pattern. When it has no value, the
            // parameter is still added, just without a value argument, so the procedure receives
            // the full parameter set on every call. Only the value argument differs between the
            // two branches.
            if ((emailSpooler.Body == null))
            {
                db.AddInParameter(cmd, "body", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "body", DbType.String, emailSpooler.Body);
            }

            if ((emailSpooler.CreatedBy == null))
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, emailSpooler.CreatedBy);
            }

            // Value-type properties such as CreatedOn are tested with HasValue rather than a null
            // comparison, and the nullable itself is then passed as the value.
            if ((emailSpooler.CreatedOn.HasValue == false))
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, emailSpooler.CreatedOn);
            }

            // EmailSpoolerID and LocationID have no value check and no empty branch. Whatever the
            // entity holds for them is sent as it is, including an unset default.
            db.AddInParameter(cmd, "emailSpoolerID", DbType.Int64, emailSpooler.EmailSpoolerID);
            if ((emailSpooler.Flags.HasValue == false))
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, emailSpooler.Flags);
            }

            if ((emailSpooler.FromAddress == null))
            {
                db.AddInParameter(cmd, "fromAddress", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "fromAddress", DbType.String, emailSpooler.FromAddress);
            }

            if ((emailSpooler.IsSent.HasValue == false))
            {
                db.AddInParameter(cmd, "isSent", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "isSent", DbType.Boolean, emailSpooler.IsSent);
            }

            if ((emailSpooler.LastUpdatedBy == null))
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, emailSpooler.LastUpdatedBy);
            }

            if ((emailSpooler.LastUpdatedOn.HasValue == false))
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, emailSpooler.LastUpdatedOn);
            }

            db.AddInParameter(cmd, "locationID", DbType.Int32, emailSpooler.LocationID);
            if ((emailSpooler.ResponseMessage == null))
            {
                db.AddInParameter(cmd, "responseMessage", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "responseMessage", DbType.String, emailSpooler.ResponseMessage);
            }

            if ((emailSpooler.SentBy == null))
            {
                db.AddInParameter(cmd, "sentBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "sentBy", DbType.String, emailSpooler.SentBy);
            }

            if ((emailSpooler.SentOn.HasValue == false))
            {
                db.AddInParameter(cmd, "sentOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "sentOn", DbType.DateTime, emailSpooler.SentOn);
            }

            if ((emailSpooler.Subject == null))
            {
                db.AddInParameter(cmd, "subject", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "subject", DbType.String, emailSpooler.Subject);
            }

            if ((emailSpooler.ToAddress == null))
            {
                db.AddInParameter(cmd, "toAddress", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "toAddress", DbType.String, emailSpooler.ToAddress);
            }

            if ((emailSpooler.EmailAttachment == null))
            {
                db.AddInParameter(cmd, "emailAttachment", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "emailAttachment", DbType.String, emailSpooler.EmailAttachment);
            }

            if ((emailSpooler.BelongsTo == null))
            {
                db.AddInParameter(cmd, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "belongsTo", DbType.String, emailSpooler.BelongsTo);
            }

            // These parameter names start with a lower-case c and b (cCAddress, bCCAddress). The
            // mapper matches them exactly, so renaming one side alone makes the lookup throw.
            if ((emailSpooler.CCAddress == null))
            {
                db.AddInParameter(cmd, "cCAddress", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "cCAddress", DbType.String, emailSpooler.CCAddress);
            }

            if ((emailSpooler.BCCAddress == null))
            {
                db.AddInParameter(cmd, "bCCAddress", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "bCCAddress", DbType.String, emailSpooler.BCCAddress);
            }

            return cmd;
        }

        /// <summary>
        /// Reverse lookup from a parameter name built above to the EmailSpooler property it came
        /// from. For example, cCAddress yields CCAddress and isSent yields IsSent. The match is
        /// case-sensitive, as C# string switches are.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "body":
                    return "Body";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "emailSpoolerID":
                    return "EmailSpoolerID";
                case "flags":
                    return "Flags";
                case "fromAddress":
                    return "FromAddress";
                case "isSent":
                    return "IsSent";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "responseMessage":
                    return "ResponseMessage";
                case "sentBy":
                    return "SentBy";
                case "sentOn":
                    return "SentOn";
                case "subject":
                    return "Subject";
                case "toAddress":
                    return "ToAddress";
                case "emailAttachment":
                    return "EmailAttachment";
                case "belongsTo":
                    return "BelongsTo";
                case "cCAddress":
                    return "CCAddress";
                case "bCCAddress":
                    return "BCCAddress";
                // Any name not built by ConstructUpdateCommand, including a differently cased one
                // such as CCAddress, throws ArgumentException with the name as its message.
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
