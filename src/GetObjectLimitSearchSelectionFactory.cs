/*
 * Builds the command for the ObjectLimit search procedure from a GetObjectLimitSearchIdentity, and
 * maps the procedure's parameter names back to identity property names. The repository passes the
 * identity and this factory to Find. On a SqlException it hands this same factory to
 * HandleSqlException, which uses the mapper to name the property in a validation error.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
     using BusinessIdentity = GetObjectLimitSearchIdentity;
	 
    internal sealed class GetObjectLimitSearchSelectionFactory : ISelectionFactory<BusinessIdentity>, IDbToBusinessEntityNameMapper
    {

        public GetObjectLimitSearchSelectionFactory()
        {
        }

        /// <summary>
        /// Binds all twelve identity properties as input parameters on each call, so the procedure
        /// always receives the full set of criteria and paging values.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, BusinessIdentity domainObject)
        {
            DbCommand getObjectLimitSearchCommand = db.GetStoredProcCommand("GetObjectLimitSearch");
            
			db.AddInParameter(getObjectLimitSearchCommand, "objectLimitID", DbType.Int64, domainObject.ObjectLimitID);
			
			db.AddInParameter(getObjectLimitSearchCommand, "belongsTo", DbType.String, domainObject.BelongsTo);
			
			db.AddInParameter(getObjectLimitSearchCommand, "recordID", DbType.String, domainObject.RecordID);
			
			db.AddInParameter(getObjectLimitSearchCommand, "limitTypeID", DbType.Int32, domainObject.LimitTypeID);
			
			db.AddInParameter(getObjectLimitSearchCommand, "operator1", DbType.String, domainObject.Operator1);
			
			db.AddInParameter(getObjectLimitSearchCommand, "operand1", DbType.String, domainObject.Operand1);
			
			db.AddInParameter(getObjectLimitSearchCommand, "operator2", DbType.String, domainObject.Operator2);
			
			db.AddInParameter(getObjectLimitSearchCommand, "operand2", DbType.String, domainObject.Operand2);
			
			db.AddInParameter(getObjectLimitSearchCommand, "unitID", DbType.Int32, domainObject.UnitID);
			
			// currentPage, pageSize and sortBy are passed through unchanged; this factory does no
			// paging or sorting itself.
			db.AddInParameter(getObjectLimitSearchCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			
			db.AddInParameter(getObjectLimitSearchCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			
			db.AddInParameter(getObjectLimitSearchCommand, "sortBy", DbType.String, domainObject.SortBy);
			
			
            return getObjectLimitSearchCommand;
        }
		
		/// <summary>
		/// Keys must match the parameter names used above exactly, including the lower-case first
		/// letter. A validation message prefix from the procedure is compared against them
		/// case-sensitively.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {

            switch (dbParameter)
            {
                case "objectLimitID":
                    return "ObjectLimitID";

                case "belongsTo":
                    return "BelongsTo";

                case "recordID":
                    return "RecordID";

                case "limitTypeID":
                    return "LimitTypeID";

                case "operator1":
                    return "Operator1";

                case "operand1":
                    return "Operand1";

                case "operator2":
                    return "Operator2";

                case "operand2":
                    return "Operand2";

                case "unitID":
                    return "UnitID";

                case "currentPage":
                    return "CurrentPage";

                case "pageSize":
                    return "PageSize";

                case "sortBy":
                    return "SortBy";

                // A name not in the list, such as "ObjectLimitID" with a capital O, raises an
                // ArgumentException whose parameter name is the unmatched text.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
