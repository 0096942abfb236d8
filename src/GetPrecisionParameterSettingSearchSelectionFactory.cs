/*
 * Builds the GetPrecisionParameterSettingSearch stored-procedure command from a search identity.
 * It also maps the procedure's camel-case parameter names back to PascalCase property names. The
 * repository calls ConstructSelectCommand through the selection interface and passes this same
 * object to its SQL error handler as the name mapper, so the two methods must list the same
 * fifteen parameters.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetPrecisionParameterSettingSearchSelectionFactory : ISelectionFactory<GetPrecisionParameterSettingSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region public functions

        /// <summary>
        /// Every parameter is added on each call, so the procedure always receives all fifteen.
        /// Null values are passed straight to AddInParameter, unlike the insert factory, which
        /// switches to the overload without a value when a property is null.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetPrecisionParameterSettingSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetPrecisionParameterSettingSearch");

            db.AddInParameter(command, "precisionParameterSettingID", DbType.Int64, domainObject.PrecisionParameterSettingID);
            db.AddInParameter(command, "type", DbType.String, domainObject.Type);
            db.AddInParameter(command, "storeIn", DbType.String, domainObject.StoreIn);
            db.AddInParameter(command, "condition", DbType.String, domainObject.Condition);
            db.AddInParameter(command, "expression", DbType.String, domainObject.Expression);
            db.AddInParameter(command, "unitID", DbType.Int32, domainObject.UnitID);
            db.AddInParameter(command, "displayFormat", DbType.String, domainObject.DisplayFormat);
            db.AddInParameter(command, "belongsTo", DbType.String, domainObject.BelongsTo);
            db.AddInParameter(command, "recordID", DbType.String, domainObject.RecordID);
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);

            // currentPage and pageSize get no range check here; for example, a pageSize of 0 or a
            // negative page goes to the procedure as given.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

            return command;
        }

        /// <summary>
        /// Names are matched case-sensitively against the camel-case spellings added above:
        /// "unitID" returns "UnitID", while "UnitID" throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "precisionParameterSettingID":
                    return "PrecisionParameterSettingID";

                case "type":
                    return "Type";

                case "storeIn":
                    return "StoreIn";

                case "condition":
                    return "Condition";

                case "expression":
                    return "Expression";

                case "unitID":
                    return "UnitID";

                case "displayFormat":
                    return "DisplayFormat";

                case "belongsTo":
                    return "BelongsTo";

                case "recordID":
                    return "RecordID";

                case "active":
                    return "Active";

                case "divisionID":
                    return "DivisionID";

                case "locationID":
                    return "LocationID";

                case "currentPage":
                    return "CurrentPage";

                case "pageSize":
                    return "PageSize";

                case "sortBy":
                    return "SortBy";

                // Any unmapped name throws ArgumentException with that name as ParamName, and this
                // escapes from the repository's handler in place of the validation exception it
                // was building.
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
