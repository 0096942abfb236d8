/*
 * Carries the search filters, paging and sort values for assay split limits and turns them into a
 * call to the GetAssaySplitLimitSearch stored procedure. GetAssaySplitLimitSearchIdentity bundles
 * all eighteen values into one object because ConstructSelectCommand takes a single selection
 * argument. GetAssaySplitLimitSearchSelectionFactory then copies each property, in declaration
 * order, into a typed input parameter. Its mapper turns those same eighteen camelCase parameter
 * names back into property names, so a validation error from the procedure can be attributed to a
 * filter.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Helper Class
    /// <summary>
    /// Wrapper around SelectionFactory parameters
    /// </summary>
    internal class GetAssaySplitLimitSearchIdentity
    {
        /// <summary>
        /// Wrapper around SelectionFactory parameters
        /// </summary>
        public GetAssaySplitLimitSearchIdentity(
            int? assaySplitLimitID, 
            short? divisionID, 
            int? locationID, 
            string assaySplitLimitDesc, 
            string groupName, 
            string calcType, 
            int? unitID, 
            int? value3UnitID, 
            int? schemeID, 
            string elementSymbol, 
            int? materialID, 
            int? gradeID, 
            string methodName, 
            bool? active, 
            int? flags, 
            int? currentPage, 
            int? pageSize, 
            string sortBy
            ) 
        { 
            // The constructor only copies its arguments and does not check or default any value,
            // so nulls stay null and reach the command as given.
            AssaySplitLimitID = assaySplitLimitID; 
            DivisionID = divisionID; 
            LocationID = locationID; 
            AssaySplitLimitDesc = assaySplitLimitDesc; 
            GroupName = groupName; 
            CalcType = calcType; 
            UnitID = unitID; 
            Value3UnitID = value3UnitID; 
            SchemeID = schemeID; 
            ElementSymbol = elementSymbol; 
            MaterialID = materialID; 
            GradeID = gradeID; 
            MethodName = methodName; 
            Active = active; 
            Flags = flags; 
            CurrentPage = currentPage; 
            PageSize = pageSize; 
            SortBy = sortBy; 
        } 
        /// <summary>
        /// The properties have public setters, so filters can be changed after construction and
        /// before the command is built.
        /// </summary>
        public int? AssaySplitLimitID { get; set; } 
        /// <summary>
        /// DivisionID is a short, to match the Int16 parameter it is bound to.
        /// </summary>
        public short? DivisionID { get; set; } 
        public int? LocationID { get; set; } 
        public string AssaySplitLimitDesc { get; set; } 
        public string GroupName { get; set; } 
        public string CalcType { get; set; } 
        public int? UnitID { get; set; } 
        public int? Value3UnitID { get; set; } 
        public int? SchemeID { get; set; } 
        public string ElementSymbol { get; set; } 
        public int? MaterialID { get; set; } 
        public int? GradeID { get; set; } 
        public string MethodName { get; set; } 
        public bool? Active { get; set; } 
        public int? Flags { get; set; } 
        /// <summary>
        /// CurrentPage, PageSize and SortBy are passed to the procedure in the same way as the
        /// filters; how they page or order the rows is up to the procedure.
        /// </summary>
        public int? CurrentPage { get; set; } 
        public int? PageSize { get; set; } 
        public string SortBy { get; set; } 
    }
    #endregion

    #region Selection Factory
    /// <summary>
    /// Construct select command for <see cref="GetAssaySplitLimitSearchIdentity"/>.
    /// </summary>
    internal sealed class GetAssaySplitLimitSearchSelectionFactory
        : ISelectionFactory<GetAssaySplitLimitSearchIdentity>
        , IDbToBusinessEntityNameMapper
    {
        #region Implementation of ISelectionFactory
        /// <summary>
        /// Construct a command to retrieve an item with the given identity, id.
        /// </summary>
        /// <param name="db">Microsoft Data Access Application Block Database
        /// object</param>
        /// <param name="domainObject">Value object with selection criteria
        /// </param>
        /// <returns>
        /// The construct database command to be executed.
        /// </returns>
        /// <remarks>
        /// A DbCommand is returned so that derived repositories can construct 
        /// SQL- ( or ADO- ) specific commands, such as a 
        /// System.Data.SqlClient.SqlCommand,
        /// that can be handled by the a factory derived from 
        /// <see cref="IDomainObjectFactory{T}"/>.
        /// </remarks>
        /// <example>
        /// <code>
        /// private class OrderSelectionFactory : ISelectionFactory, int
        /// {
        ///     public DbCommand ConstructSelectCommand(Database db, int id)
        ///     {
        ///         DbCommand cmd = db.GetSqlStringCommand("SELECT * FROM dbo.[Order] WHERE OrderID = @orderId");
        ///         db.AddInParameter(cmd, "@orderID", DbType.Int32, id);
        ///         return cmd;
        ///     }
        ///}
        /// </code>
        /// </example>
        public DbCommand ConstructSelectCommand(
            Database db,
            GetAssaySplitLimitSearchIdentity domainObject)
        {
            // Every parameter is added with the four-argument overload and the property value as
            // it stands. Unlike the insert and update factories, there is no null branch, so a
            // null filter is passed to the library as a null value.
            DbCommand dbCommand = db.GetStoredProcCommand("GetAssaySplitLimitSearch");
            
            // Names are camelCase and must match both the procedure's parameters and the mapper
            // cases below.
            db.AddInParameter(dbCommand, "assaySplitLimitID", DbType.Int32, domainObject.AssaySplitLimitID);
            
            // Int16 pairs with the short? DivisionID; every other integer filter and paging value
            // is bound as Int32.
            db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
            
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            
            db.AddInParameter(dbCommand, "assaySplitLimitDesc", DbType.String, domainObject.AssaySplitLimitDesc);
            
            db.AddInParameter(dbCommand, "groupName", DbType.String, domainObject.GroupName);
            
            db.AddInParameter(dbCommand, "calcType", DbType.String, domainObject.CalcType);
            
            db.AddInParameter(dbCommand, "unitID", DbType.Int32, domainObject.UnitID);
            
            db.AddInParameter(dbCommand, "value3UnitID", DbType.Int32, domainObject.Value3UnitID);
            
            db.AddInParameter(dbCommand, "schemeID", DbType.Int32, domainObject.SchemeID);
            
            db.AddInParameter(dbCommand, "elementSymbol", DbType.String, domainObject.ElementSymbol);
            
            db.AddInParameter(dbCommand, "materialID", DbType.Int32, domainObject.MaterialID);
            
            db.AddInParameter(dbCommand, "gradeID", DbType.Int32, domainObject.GradeID);
            
            db.AddInParameter(dbCommand, "methodName", DbType.String, domainObject.MethodName);
            
            // Active is a three-state filter, and true, false and null are all passed through as
            // given.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            
            // SortBy is bound as a string parameter value; it is not inserted into command text.
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            
            return dbCommand;
        }

        #endregion Implementation of ISelectionFactory

        #region Implementation of IDbToBusinessEntityNameMapper
        /// <summary>
        /// Map a database parameter to the equivalent business entity property
        /// name.
        /// </summary>
        /// <param name="dbParameter">The database parameter to map.</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each case pairs a parameter name from ConstructSelectCommand with the identity
            // property it came from. For example, "value3UnitID" returns "Value3UnitID". Matching
            // is case-sensitive.
            switch (dbParameter)
            {
                case "assaySplitLimitID":
                    return "AssaySplitLimitID";
                    
                case "divisionID":
                    return "DivisionID";
                    
                case "locationID":
                    return "LocationID";
                    
                case "assaySplitLimitDesc":
                    return "AssaySplitLimitDesc";
                    
                case "groupName":
                    return "GroupName";
                    
                case "calcType":
                    return "CalcType";
                    
                case "unitID":
                    return "UnitID";
                    
                case "value3UnitID":
                    return "Value3UnitID";
                    
                case "schemeID":
                    return "SchemeID";
                    
                case "elementSymbol":
                    return "ElementSymbol";
                    
                case "materialID":
                    return "MaterialID";
                    
                case "gradeID":
                    return "GradeID";
                    
                case "methodName":
                    return "MethodName";
                    
                case "active":
                    return "Active";
                    
                case "flags":
                    return "Flags";
                    
                // Paging and sort names are mapped as well, so an error raised against them is
                // reported like an error on any filter.
                case "currentPage":
                    return "CurrentPage";
                    
                case "pageSize":
                    return "PageSize";
                    
                case "sortBy":
                    return "SortBy";
                    
                default:
                    // An unmatched name throws ArgumentException, whose message comes from the
                    // InvalidParameterName resource and whose ParamName is the unmatched name.
                    throw new ArgumentException(
                        String.Format(
                            CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }

        #endregion Implementation of IDbToBusinessEntityNameMapper
    }
    #endregion
}
