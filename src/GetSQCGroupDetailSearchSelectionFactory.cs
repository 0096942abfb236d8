/*
 * Builds the command for the GetSQCGroupDetailSearch stored procedure from a
 * GetSQCGroupDetailSearchIdentity. It also maps that procedure's parameter names back to entity
 * property names. ConstructSelectCommand copies the identity's eleven filter values and three
 * paging and sorting values into fourteen input parameters. MapDbParameterToBusinessEntityProperty
 * is the reverse table. The repository shown here uses such a mapper to turn the parameter name at
 * the front of a validation error message into a property name, so both methods must list the same
 * names.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class that constructs the select command for the domain object SQCGroupDetail.
    /// </summary>
    internal sealed class GetSQCGroupDetailSearchSelectionFactory : ISelectionFactory<GetSQCGroupDetailSearchIdentity>, IDbToBusinessEntityNameMapper
    {

        /// <summary>
        /// Constructs the GetSQCGroupDetailSearch select command.
        /// </summary>
        /// <param name="db">Database.</param>
        /// <param name="domainObject">GetSQCGroupDetailSearchIdentity.</param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, GetSQCGroupDetailSearchIdentity domainObject)
        {
            // The procedure name must match the stored procedure in the database exactly.
            DbCommand cmd = db.GetStoredProcCommand("GetSQCGroupDetailSearch");
            // Nullable values such as SQCGroupDetailID are boxed. When one has no value, the
            // parameter is still added with a null object, so all fourteen parameters are always
            // present on the command.
            db.AddInParameter(cmd,"sQCGroupDetailID",DbType.Int64, domainObject.SQCGroupDetailID);
            db.AddInParameter(cmd,"sQCGroupID",DbType.Int64, domainObject.SQCGroupID);
            // Unlike the update factory, this method has no null branch, so a null string filter
            // is passed straight through as the parameter value.
            db.AddInParameter(cmd,"sQCFunction",DbType.String, domainObject.SQCFunction);
            db.AddInParameter(cmd,"sequence",DbType.Int32, domainObject.Sequence);
            db.AddInParameter(cmd,"primaryBelongsTo",DbType.String, domainObject.PrimaryBelongsTo);
            db.AddInParameter(cmd,"primaryRecordID",DbType.String, domainObject.PrimaryRecordID);
            db.AddInParameter(cmd,"secondaryBelongTo",DbType.String, domainObject.SecondaryBelongTo);
            db.AddInParameter(cmd,"secondaryRecordID",DbType.String, domainObject.SecondaryRecordID);
            db.AddInParameter(cmd,"description",DbType.String, domainObject.Description);
            db.AddInParameter(cmd,"active",DbType.Boolean, domainObject.Active);
            db.AddInParameter(cmd,"flags",DbType.Int32, domainObject.Flags);
            // CurrentPage, PageSize and SortBy are taken from the identity alongside the filters.
            // Their ranges are not checked here, so a PageSize of 0 or a negative page reaches the
            // procedure unchanged.
            db.AddInParameter(cmd,"currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd,"pageSize",DbType.Int32,domainObject.PageSize);
            db.AddInParameter(cmd,"sortBy",DbType.String,domainObject.SortBy);
            return cmd;
        }
        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns></returns>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // The switch compares exactly, case included. For example, "sQCGroupID" maps to
            // "SQCGroupID", but "SQCGroupID" falls through to the default.
            switch (dbParameter)
            {
                case "sQCGroupDetailID":
                    return "SQCGroupDetailID";
                case "sQCGroupID":
                    return "SQCGroupID";
                case "sQCFunction":
                    return "SQCFunction";
                case "sequence":
                    return "Sequence";
                case "primaryBelongsTo":
                    return "PrimaryBelongsTo";
                case "primaryRecordID":
                    return "PrimaryRecordID";
                case "secondaryBelongTo":
                    return "SecondaryBelongTo";
                case "secondaryRecordID":
                    return "SecondaryRecordID";
                case "description":
                    return "Description";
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
                // Any name not listed throws ArgumentException with the unknown name as its
                // parameter name. A parameter added to the command without a matching case here
                // therefore breaks error mapping for that parameter.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
            
        }
    }

}
