/*
 * Builds the GetDataPointAssessmentSearch stored-procedure command from a search identity and maps
 * its ten parameter names back to identity property names. Unlike the update factory, it adds each
 * parameter with the value taken straight from the identity, with no null branch per parameter.
 * The mapper is used when the procedure raises a validation error citing one of these names.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetDataPointAssessmentSearchSelectionFactory : ISelectionFactory<GetDataPointAssessmentSearchIdentity>, IDbToBusinessEntityNameMapper
    {

        #region Methods

        public GetDataPointAssessmentSearchSelectionFactory()
        {
        }

        /// <summary>
        /// The identity must not be null, because each of its ten properties is read to build the
        /// parameters.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetDataPointAssessmentSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetDataPointAssessmentSearch");
				// A Nullable with no value boxes to a null reference, so an omitted filter is
				// added as a parameter whose value is null.
				db.AddInParameter(dbCommand, "dataPointAssessmentID", DbType.Int64, domainObject.DataPointAssessmentID);
				db.AddInParameter(dbCommand, "chartDataPointID", DbType.Int64, domainObject.ChartDataPointID);
				db.AddInParameter(dbCommand, "controlLimitSetID", DbType.Int64, domainObject.ControlLimitSetID);
				db.AddInParameter(dbCommand, "condition", DbType.String, domainObject.Condition);
				db.AddInParameter(dbCommand, "ruleViolation", DbType.String, domainObject.RuleViolation);
				db.AddInParameter(dbCommand, "zoneTypeID", DbType.Int32, domainObject.ZoneTypeID);
				db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
				// The three paging and sorting parameters follow the seven filters and are passed
				// the same way.
				db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
				db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
				db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

				return dbCommand;           
        }

        /// <summary>
        /// The names mirror those added in ConstructSelectCommand, and matching is case-sensitive;
        /// for example, "pageSize" returns "PageSize".
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
				case "dataPointAssessmentID":
					return "DataPointAssessmentID";
				case "chartDataPointID":
					return "ChartDataPointID";
				case "controlLimitSetID":
					return "ControlLimitSetID";
				case "condition":
					return "Condition";
				case "ruleViolation":
					return "RuleViolation";
				case "zoneTypeID":
					return "ZoneTypeID";
				case "flags":
					return "Flags";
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
