/*
 * Builds the GetChecklistDetailSearch stored-procedure command from a search identity. It maps the
 * nine parameter names back to identity property names when a procedure error names one. Every
 * property becomes an input parameter whether or not it holds a value, so the command always
 * carries the full set.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetChecklistDetailSearchSelectionFactory: ISelectionFactory<GetChecklistDetailSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetChecklistDetailSearchSelectionFactory() { }

        #region ISelectionFactory Members

        /// <summary>
        /// There is no null branch here: strings and nullable values are passed straight to
        /// AddInParameter, which leaves null handling to the library.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetChecklistDetailSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetChecklistDetailSearch");

            db.AddInParameter(command, "belongsTo", DbType.String, domainObject.BelongsTo);
            db.AddInParameter(command, "recordID", DbType.String, domainObject.RecordID);
            db.AddInParameter(command, "questionID", DbType.Int32, domainObject.QuestionID);
            db.AddInParameter(command, "answer", DbType.String, domainObject.Answer);
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            // Paging and sort order are ordinary parameters like the filters, and no paging
            // happens in this factory.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

            return command;
        }

        #endregion
        /// <summary>
        /// Maps the nine parameter names to the identity's property names, which are the same words
        /// with an initial capital. Matching is exact, and any other name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "questionID":
                    return "QuestionID";
                case "answer":
                    return "Answer";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                {
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                }
            }
        }
    }
}
