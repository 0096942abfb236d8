/*
 * Builds the parameterized GetSampleCategorySearch command from a GetSampleCategorySearchIdentity.
 * It also translates the procedure's parameter names back to member names when an error reports
 * one. The nine identity properties become nine input parameters one for one, with no null checks,
 * defaulting or paging validation here. The name mapper completes the contract: every parameter
 * name that ConstructSelectCommand adds has a case in its switch, so an error naming any of them
 * can be resolved.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
#region Navigation
// Class GetSampleCategorySearchSelectionFactory  - line 25
// Constructor GetSampleCategorySearchSelectionFactory() - line 27
// Method ConstructSelectCommand(Database, GetSampleCategorySearchIdentity) - line 29
// Method MapDbParameterToBusinessEntityProperty(System.string) - line 41
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSampleCategorySearchSelectionFactory : ISelectionFactory<GetSampleCategorySearchIdentity>, IDbToBusinessEntityNameMapper 
    {
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, GetSampleCategorySearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetSampleCategorySearch");
			
			// Null criteria are handed to AddInParameter as they are; there is no per-property
			// branch.
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
			// These two parameter names are lowercase; the mapper below takes them in this form too.
			db.AddInParameter(dbCommand, "samplecategoryname", DbType.String, domainObject.SampleCategoryName);
			db.AddInParameter(dbCommand, "samplecategorydescription", DbType.String, domainObject.SampleCategoryDescription);
			db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            // The flags value and its operator travel as two separate Int32 parameters, and how
            // they combine is left to the procedure.
            db.AddInParameter(dbCommand, "sampleCategoryFlags", DbType.Int32, domainObject.SampleCategoryFlags);
            db.AddInParameter(dbCommand, "sampleCategoryFlagsOperator", DbType.Int32, domainObject.SampleCategoryFlagsOperator);
            return dbCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Case-sensitive; "SampleCategoryName", "SampleCategoryDescription" and "Active" are
        /// mapped both in this casing and in the casing of the parameter names added above.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // For example, an error naming samplecategoryname resolves to sampleCategoryName.
                case "locationID": return "locationID";
                case "samplecategoryname":
                case "SampleCategoryName": return "sampleCategoryName";
                case "samplecategorydescription":
                case "SampleCategoryDescription": return "sampleCategoryDescription";
                case "active":
                case "Active": return "active";
                case "currentPage": return "currentPage";
                case "pageSize": return "pageSize";
                case "sortBy": return "sortBy";
                // These two return names that start with a capital letter, unlike the other cases,
                // which return lower-camel names.
                case "sampleCategoryFlags": return "SampleCategoryFlags";
                case "sampleCategoryFlagsOperator": return "SampleCategoryFlagsOperator";
                   
                // An unknown name raises ArgumentException, with the InvalidParameterName resource
                // as its message and the unknown string as its parameter name.
                default:
                    throw new ArgumentException(string.Format(
                    CultureInfo.CurrentCulture
                    , GenericResources.InvalidParameterName
                    ),
                    dbParameter);
            }


        }
        #endregion
    }
}
