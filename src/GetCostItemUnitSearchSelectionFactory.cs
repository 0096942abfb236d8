/*
 * Turns a GetCostItemUnitSearchIdentity into the GetCostItemUnitSearch stored-procedure command
 * used by CostItemUnitRepository.GetCostItemUnitSearch. It also maps that procedure's parameter
 * names to property names for error reporting. Every identity value is added as an input
 * parameter, nulls included, so this code applies no filtering, paging or sorting itself.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;

    using System.Data.Common;


    using Microsoft.Practices.EnterpriseLibrary.Data;

    // THIS TEXT SHOULD REMAIN AT THE TOP OF THE FILE
    // -- REGION Code Generation: User Added Usings with Begin/End Region Tags -- DO NOT MODIFY
    #region Code Generation: User Added Usings with Begin/End Region Tags

    // -- ENDREGION
    #endregion

    // THIS TEXT SHOULD REMAIN AT THE TOP OF THE REGION
    // -- REGION Code Generation: Code Change Log -- DO NOT MODIFY
    #region Code Generation: Code Change Log

    // -- ENDREGION
    #endregion

    internal sealed class GetCostItemUnitSearchSelectionFactory : 
        ISelectionFactory<GetCostItemUnitSearchIdentity>, 
        IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetCostItemUnitSearchIdentity> Members

        /// <summary>
        /// domainObject must not be null, since each of its properties is read without a check.
        /// </summary>
        public DbCommand ConstructSelectCommand(
            Database db,
            GetCostItemUnitSearchIdentity domainObject)
        {
            DbCommand command;
            command = db.GetStoredProcCommand("GetCostItemUnitSearch");
            // Values pass straight through, so an unset filter such as a null UnitName reaches the
            // procedure as a null parameter rather than being left out.
            db.AddInParameter(command, "costItemUnitID", System.Data.DbType.Int32, domainObject.CostItemUnitID);
            db.AddInParameter(command, "locationID", System.Data.DbType.String, domainObject.LocationID);
            db.AddInParameter(command, "unitAbbreviation", System.Data.DbType.String, domainObject.UnitAbbreviation);
            db.AddInParameter(command, "unitName", System.Data.DbType.String, domainObject.UnitName);
            db.AddInParameter(command, "active", System.Data.DbType.Boolean, domainObject.Active);
            // currentPage and pageSize are forwarded as given, with no default or range check
            // here; a null pageSize is sent as null.
            db.AddInParameter(command, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", System.Data.DbType.String, domainObject.SortBy);
        
            return command;
        }

        #endregion

        // this should remain apart of the factory

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names match exactly and case-sensitively; for example, "sortBy" becomes "SortBy".
            switch (dbParameter)
            {
                case "costItemUnitID":
                    return "CostItemUnitID";

                case "locationID":
                    return "LocationID";
                    
                case "unitAbbreviation":
                    return "UnitAbbreviation";

                case "active":
                    return "Active";
                    
                case "currentPage":
                    return "CurrentPage";

                case "pageSize":
                    return "PageSize";

                case "sortBy":
                    return "SortBy";
                    
                // Any unlisted name raises ArgumentException carrying it as ParamName. Inside
                // HandleSqlException, this escapes in place of a validation exception.
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, 
                                                              Generic.GenericResources.InvalidParameterName), 
                                                              dbParameter);
            }
        }

        #endregion
    }
}
