/*
 * Builds the stored procedure command for a checklist question search and translates database
 * parameter names back into ChecklistQuestion property names. ConstructSelectCommand copies the
 * seven values of a GetChecklistQuestionSearchIdentity into parameters.
 * MapDbParameterToBusinessEntityProperty turns a parameter name reported in a database error into
 * a property name, so each parameter added to the command needs a case in the switch.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates the construction of the command used to read a <see name="ChecklistQuestion"/> from
    /// the database.
    /// </summary>
    internal sealed class GetChecklistQuestionSearchSelectionFactory : 
        ISelectionFactory<GetChecklistQuestionSearchIdentity>,
        IDbToBusinessEntityNameMapper
    {        
		#region ISelectionFactory<GetChecklistQuestionSearchIdentity> Members

        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, GetChecklistQuestionSearchIdentity domainObject)
        {
            // Each value is passed as it is, nullable ones included. The update factory differs
            // here: it picks the AddInParameter overload without a value when a property is null.
            DbCommand selectionCommand = db.GetStoredProcCommand("GetChecklistQuestionSearch");
            db.AddInParameter(selectionCommand, "question", DbType.String, domainObject.Question);
            db.AddInParameter(selectionCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(selectionCommand, "flags", DbType.Int32, domainObject.Flags);
            // divisionID is typed Int16 to match the short DivisionID property and the GetInt16
            // read in the search row reader.
            db.AddInParameter(selectionCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
            // currentPage and pageSize are sent without any range check on this side.
            db.AddInParameter(selectionCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(selectionCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(selectionCommand, "sortBy", DbType.String, domainObject.SortBy);
            return (selectionCommand);
        }

        #endregion  

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// This class overrides the default implementation and returns the name of the type
        /// of filter for the incoming name of a database parameter.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>The type of filter that is filtering on the named database
        /// parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is case-sensitive: "pageSize" maps to "PageSize", but "PageSize" falls to
            // the default and throws. Given a validation error text such as "pageSize:must be
            // positive", the repository's exception handler splits it at the colon and passes
            // "pageSize" here.
            switch (dbParameter)
            {
                case "question":
                { 
                    return "Question"; 
                }
                case "active":
                { 
                    return "Active"; 
                }
                case "flags":
                { 
                    return "Flags"; 
                }
                case "divisionID":
                { 
                    return "DivisionID"; 
                }
                case "currentPage":
                { 
                    return "CurrentPage"; 
                }
                case "pageSize":
                { 
                    return "PageSize"; 
                }
                case "sortBy":
                { 
                    return "SortBy"; 
                }
                default:
                    // The resource text becomes the exception message and the unmatched name
                    // becomes its ParamName, since dbParameter is the second argument of
                    // ArgumentException.
                    throw new System.ArgumentException(
                        string.Format(
                            CultureInfo.CurrentCulture, 
                            GenericResources.InvalidParameterName), 
                            dbParameter);
            }
		}

        #endregion
    }
}
