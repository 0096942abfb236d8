/*
 * Holds the optional criteria for a QCRuleSetDetail search and turns them into a call to the
 * GetQCRuleSetDetailSearch stored procedure. GetQCRuleSetDetailSearchIdentity is a plain holder
 * whose constructor copies each argument into the property of the same name.
 * ConstructSelectCommand then adds one input parameter per property in a fixed order, passing
 * nulls through unchanged. MapDbParameterToBusinessEntityProperty works the other way, turning a
 * parameter name back into a property name without regard to case.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <exclude>Excluding from SDK Generation</exclude>
    internal class GetQCRuleSetDetailSearchIdentity
    {
        /// <summary>
        /// Arguments are assigned by name rather than by position. flagColour comes before
        /// equationPrefix in this parameter list, so callers must pass them in that order for each
        /// value to reach its own property.
        /// </summary>
        public GetQCRuleSetDetailSearchIdentity(int? qcRuleSetID, int? qCRuleMethodID, string flagColour, string equationPrefix, string equation, int? flags, int? flagsOperator, Boolean? active, int? currentPage, int? pageSize, string sortBy)
        {
            QCRuleSetID = qcRuleSetID;
            QCRuleMethodID = qCRuleMethodID;
            EquationPrefix = equationPrefix;
            FlagColour = flagColour;
            Equation = equation;
            Active = active;
            Flags = flags;
            FlagsOperator = flagsOperator;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        public int? QCRuleSetID { get; set; }
        public int? QCRuleMethodID { get; set; }
        public string EquationPrefix { get; set; }
        public string FlagColour { get; set; }
        public string Equation { get; set; }
        public int? Flags { get; set; }
        /// <summary>
        /// FlagsOperator is never interpreted in this code; it is only forwarded with Flags as its
        /// own parameter.
        /// </summary>
        public int? FlagsOperator { get; set; }
        public Boolean? Active { get; set; }
        /// <summary>
        /// CurrentPage, PageSize and SortBy are stored without checks, so a zero or negative page
        /// size reaches the procedure exactly as given.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }

    /// <summary>
    /// Constructs SelectCommand objects with pre-hydrated parameters
    /// with information provided in a SqlKeyBase instance
    /// </summary>
    internal sealed class GetQCRuleSetDetailSearchSelectionFactory : ISelectionFactory<GetQCRuleSetDetailSearchIdentity>, IDbToBusinessEntityNameMapper
    {

   	     /// <summary>
        /// Creates a <see cref="DbCommand"/> object configured to query a QCRuleSetDetail
        /// </summary>
        /// <param name="db">The <see cref="Database"/> object the command will be executed on</param>
        /// <param name="domainObject">A incomplete <see cref="QCRuleSetDetail"/> object</param>
        /// <returns>A configured <see cref="DbCommand"/></returns>
        public DbCommand ConstructSelectCommand(Database db, GetQCRuleSetDetailSearchIdentity domainObject)
        {
      
            // Every criterion is added even when it is null, so the command always carries all
            // eleven parameters. A null property value is handed to AddInParameter as it is, and
            // no criterion is dropped.
            DbCommand cmd = db.GetStoredProcCommand("GetQCRuleSetDetailSearch");
            // Parameter names mix their casing (QCRuleSetID, qCRuleMethodID, equationPrefix,
            // FlagColour). The mapper below lowercases its input, so each of these spellings maps
            // back.
            db.AddInParameter(cmd, "QCRuleSetID", System.Data.DbType.Int32, domainObject.QCRuleSetID);
            db.AddInParameter(cmd, "qCRuleMethodID", System.Data.DbType.Int32, domainObject.QCRuleMethodID);
            db.AddInParameter(cmd, "equationPrefix", System.Data.DbType.String, domainObject.EquationPrefix);
            db.AddInParameter(cmd, "FlagColour", System.Data.DbType.String, domainObject.FlagColour);
            db.AddInParameter(cmd, "equation", System.Data.DbType.String, domainObject.Equation);
            db.AddInParameter(cmd, "Flags", System.Data.DbType.Int32, domainObject.Flags);
            db.AddInParameter(cmd, "FlagsOperator", System.Data.DbType.Int32, domainObject.FlagsOperator);
            // Active is a nullable bool, so a null here means no value was given rather than
            // false.
            db.AddInParameter(cmd, "Active", System.Data.DbType.Boolean, domainObject.Active);
            db.AddInParameter(cmd, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", System.Data.DbType.String, domainObject.SortBy);
            return cmd;
        }

        /// <summary>
        /// Gets the Business Entity Name for the provided database field name
        /// </summary>
        /// <param name="dbParameter">The name of the database field</param>
        /// <returns>The correct business entity field name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Lowercasing makes the lookup case-insensitive: for example, "qCRuleMethodID" becomes
            // "qcrulemethodid" and maps to "QCRuleMethodID". A null argument throws
            // NullReferenceException from ToLower before any case is tried.
            switch (dbParameter.ToLower()) 
            {

                case "qcrulesetid":
                    return "QCRuleSetID";
                case "qcrulemethodid":
                    return "QCRuleMethodID";
                case "flagcolour":
                    return "FlagColour";
                case "equationprefix":
                    return "EquationPrefix";
                case "equation":
                    return "Equation";
                case "flags":
                    return "Flags";
                case "flagsoperator":
                    return "FlagsOperator";
                case "active":
                    return "active"; 
                case "currentpage":
                    return "currentPage"; 
                case "pagesize":
                    return "pageSize"; 
                case "sortby":
                    return "sortBy"; 
                default:
                    // An unknown name throws ArgumentException. Its message is the
                    // InvalidParameterName resource text formatted in the current culture, and its
                    // paramName is the unmatched name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
