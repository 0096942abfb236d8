/*
 * Turns a GetSubmissionEmailSearchIdentity into a call to GetSubmissionEmailSearch. It adds one
 * input parameter per identity property, fifteen in all, covering the filters plus paging and
 * sort. Every value is passed through as it is, including nulls, and any filtering, paging or
 * sorting is left to the stored procedure. The mapper is the reverse lookup for those same fifteen
 * parameter names. It turns each camel-cased name into the matching property name, so a database
 * validation message can point at the right property.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic; 

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSubmissionEmailSearchSelectionFactory : ISelectionFactory<GetSubmissionEmailSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// c'tor
        /// </summary>
        public GetSubmissionEmailSearchSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, GetSubmissionEmailSearchIdentity domainObject)
        {
            
            DbCommand command = db.GetStoredProcCommand("GetSubmissionEmailSearch");
            
            
            // Parameter names here must match the case labels in
            // MapDbParameterToBusinessEntityProperty below; a name changed in one place and not
            // the other makes a validation message for it throw ArgumentException.
            db.AddInParameter(command, "submissionEmailID", DbType.Int32, domainObject.SubmissionEmailID);
            db.AddInParameter(command, "submissionEmailName", DbType.String, domainObject.SubmissionEmailName);
            db.AddInParameter(command, "subject", DbType.String, domainObject.Subject);
            db.AddInParameter(command, "sender", DbType.String, domainObject.Sender);
            db.AddInParameter(command, "toAddress", DbType.String, domainObject.ToAddress);
            db.AddInParameter(command, "cCAddresses", DbType.String, domainObject.CCAddresses);
            db.AddInParameter(command, "attachmentCount", DbType.Int32, domainObject.AttachmentCount);
            db.AddInParameter(command, "pDFAttachmentCount", DbType.Int32, domainObject.PDFAttachmentCount);
            db.AddInParameter(command, "statusID", DbType.Int32, domainObject.StatusID);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "createdOnFrom", DbType.DateTime, domainObject.CreatedOnFrom);
            db.AddInParameter(command, "createdOnTo", DbType.DateTime, domainObject.CreatedOnTo);            
            // Page number and page size are not range-checked here; a value such as zero or a
            // negative size reaches the procedure unchanged.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            
            return command;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact, so "cCAddresses" maps to "CCAddresses" but "ccAddresses" falls to
            // the default branch.
            switch (dbParameter)
            {
                case "submissionEmailID": return "SubmissionEmailID";
                case "submissionEmailName": return "SubmissionEmailName";
                case "subject": return "Subject";
                case "sender": return "Sender";
                case "toAddress": return "ToAddress";
                case "cCAddresses": return "CCAddresses";
                case "attachmentCount": return "AttachmentCount";
                case "pDFAttachmentCount": return "PDFAttachmentCount";
                case "statusID": return "StatusID";
                case "flags": return "Flags";
                case "createdOnFrom": return "CreatedOnFrom";
                case "createdOnTo": return "CreatedOnTo";
                case "currentPage": return "CurrentPage";
                case "pageSize": return "PageSize";
                case "sortBy": return "SortBy";
                default: throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
