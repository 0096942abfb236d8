/*
 * Turns a GetSpecLimitTypeSearchIdentity into a GetSpecLimitTypeSearch stored-procedure command,
 * with one input parameter per identity property. It also translates procedure parameter names
 * back to entity property names when a database error names one. Both halves use the same
 * lowercase-first names, so a parameter renamed in one place must be renamed in the other.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Globalization;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class GetSpecLimitTypeSearchSelectionFactory : ISelectionFactory<GetSpecLimitTypeSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetSpecLimitTypeSearchIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, GetSpecLimitTypeSearchIdentity domainObject)
        {
            // Parameters are added in the same order as the identity's constructor arguments. Each
            // has an explicit DbType, so a null value still goes out typed.
            DbCommand dbCommand = db.GetStoredProcCommand("GetSpecLimitTypeSearch");

            db.AddInParameter(dbCommand, "specLimitTypeID", DbType.Int32, domainObject.SpecLimitTypeID);
            db.AddInParameter(dbCommand, "specID", DbType.Int32, domainObject.SpecID);
            db.AddInParameter(dbCommand, "limitTypeID", DbType.Int32, domainObject.LimitTypeID);
            db.AddInParameter(dbCommand, "displayOrder", DbType.Int32, domainObject.DisplayOrder);
            db.AddInParameter(dbCommand, "comment", DbType.String, domainObject.Comment);
            db.AddInParameter(dbCommand, "condition", DbType.String, domainObject.Condition);
            db.AddInParameter(dbCommand, "conditionColour", DbType.String, domainObject.ConditionColour);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }
        #endregion
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Matching is exact and case-sensitive: "specID" gives "SpecID", while "SpecID" falls
        /// through to the default and throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "specLimitTypeID":
                    return "SpecLimitTypeID";
                case "specID":
                    return "SpecID";
                case "limitTypeID":
                    return "LimitTypeID";
                case "displayOrder":
                    return "DisplayOrder";
                case "comment":
                    return "Comment";
                case "condition":
                    return "Condition";
                // conditionAlias is accepted here even though ConstructSelectCommand adds no
                // parameter of that name.
                case "conditionAlias":
                    return "ConditionAlias";
                case "conditionColour":
                    return "ConditionColour";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                // An unknown name throws ArgumentException with the name as ParamName rather than
                // returning null, so a caller never receives a blank property name.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
