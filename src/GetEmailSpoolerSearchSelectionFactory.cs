/*
 * Turns a GetEmailSpoolerSearchIdentity into a command for the GetEmailSpoolerSearch stored
 * procedure, with one input parameter per search criterion, and provides the reverse lookup for
 * those parameter names. The class holds no state. The command is built but not executed here.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Resources;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetEmailSpoolerSearchSelectionFactory : ISelectionFactory<GetEmailSpoolerSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetEmailSpoolerSearchSelectionFactory()
        {
        }

        /// <summary>
        /// Unlike the update factory, this method has no HasValue or null branches: each property
        /// is passed to AddInParameter exactly as it stands. domainObject itself must not be null,
        /// because reading its first property would throw NullReferenceException.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetEmailSpoolerSearchIdentity domainObject)
        {
            DbCommand cmd;
            cmd = db.GetStoredProcCommand("GetEmailSpoolerSearch");
            db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(cmd, "isSent", DbType.Boolean, domainObject.IsSent);
            db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(cmd, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
            db.AddInParameter(cmd, "fromAddress", DbType.String, domainObject.FromAddress);
            db.AddInParameter(cmd, "toAddress", DbType.String, domainObject.ToAddress);
            db.AddInParameter(cmd, "subject", DbType.String, domainObject.Subject);
            db.AddInParameter(cmd, "body", DbType.String, domainObject.Body);
            db.AddInParameter(cmd, "responseMessage", DbType.String, domainObject.ResponseMessage);
            // The four date bounds go in as DbType.String, matching their string type on the
            // identity, so no date conversion happens in this code.
            db.AddInParameter(cmd, "createDateFrom", DbType.String, domainObject.CreateDateFrom);
            db.AddInParameter(cmd, "createDateTo", DbType.String, domainObject.CreateDateTo);
            db.AddInParameter(cmd, "sentDateFrom", DbType.String, domainObject.SentDateFrom);
            db.AddInParameter(cmd, "sentDateTo", DbType.String, domainObject.SentDateTo);
            db.AddInParameter(cmd, "createdBy", DbType.String, domainObject.CreatedBy);
            db.AddInParameter(cmd, "sentBy", DbType.String, domainObject.SentBy);
            db.AddInParameter(cmd, "belongsTo", DbType.String, domainObject.BelongsTo);
            // Paging and sorting values travel in the same command as the filters, and sortBy is
            // passed as free text.
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
            db.AddInParameter(cmd, "cCAddress", DbType.String, domainObject.CCAddress);
            db.AddInParameter(cmd, "bCCAddress", DbType.String, domainObject.BCCAddress);
            return cmd;
        }

        /// <summary>
        /// Most names come back exactly as given, but not all: createdBy becomes createdby, sentBy
        /// becomes sentby, and cCAddress and bCCAddress become CCAddress and BCCAddress.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "locationID":
                    return "locationID";
                case "isSent":
                    return "isSent";
                case "flags":
                    return "flags";
                case "flagsOperator":
                    return "flagsOperator";
                case "fromAddress":
                    return "fromAddress";
                case "toAddress":
                    return "toAddress";
                case "subject":
                    return "subject";
                case "body":
                    return "body";
                case "responseMessage":
                    return "responseMessage";
                case "createDateFrom":
                    return "createDateFrom";
                case "createDateTo":
                    return "createDateTo";
                case "sentDateFrom":
                    return "sentDateFrom";
                case "sentDateTo":
                    return "sentDateTo";
                case "createdBy":
                    return "createdby";
                case "sentBy":
                    return "sentby";
                case "belongsTo":
                    return "belongsTo";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
                case "cCAddress":
                    return "CCAddress";
                case "bCCAddress":
                    return "BCCAddress";
                // An unknown name throws ArgumentException. Its message comes from
                // GenericResources.InvalidParameterName and its ParamName is the unknown name,
                // unlike the other mappers, which use the name itself as the message.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
