/*
 * Turns a GetSpecElementRuleSearchIdentity into the GetSpecElementRuleSearch stored-procedure
 * command, with one input parameter per identity property. It also maps those camelCase parameter
 * names back to the PascalCase property names. SpecElementRuleRepository uses that mapping only
 * after a SQL validation error, to report which search argument the database rejected.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSpecElementRuleSearchSelectionFactory : ISelectionFactory<GetSpecElementRuleSearchIdentity>
    {
        #region Construct generated SelectionFactory

        public GetSpecElementRuleSearchSelectionFactory() { }

        /// <summary>
        /// Every property is passed as it is, including nulls. A search with only specID set still
        /// sends all ten parameters, nine of them null, and the procedure decides how a null filter
        /// behaves.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetSpecElementRuleSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetSpecElementRuleSearch");

            db.AddInParameter(dbCommand, "specElementRuleID", DbType.Int32, domainObject.SpecElementRuleID);
            db.AddInParameter(dbCommand, "specGroupRuleID", DbType.Int32, domainObject.SpecGroupRuleID);
            db.AddInParameter(dbCommand, "specID", DbType.Int32, domainObject.SpecID);
            db.AddInParameter(dbCommand, "specElementID", DbType.Int32, domainObject.SpecElementID);
            db.AddInParameter(dbCommand, "displayOrder", DbType.Int16, domainObject.DisplayOrder);
            db.AddInParameter(dbCommand, "updateCondition", DbType.Boolean, domainObject.UpdateCondition);
            db.AddInParameter(dbCommand, "updateComment", DbType.Boolean, domainObject.UpdateComment);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            // sortBy is sent as free text of DbType.String, and its allowed values are not checked
            // here.
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        /// <summary>
        /// Keys must match the camelCase names used above exactly. For example, an error naming
        /// "pageSize" yields "PageSize", while "PageSize" itself throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "specElementRuleID":
                    return "SpecElementRuleID";
                case "specGroupRuleID":
                    return "SpecGroupRuleID";
                case "specID":
                    return "SpecID";
                case "specElementID":
                    return "SpecElementID";
                case "displayOrder":
                    return "DisplayOrder";
                case "updateCondition":
                    return "UpdateCondition";
                case "updateComment":
                    return "UpdateComment";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
