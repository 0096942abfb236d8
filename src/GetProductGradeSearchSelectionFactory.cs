/*
 * Builds the GetProductGradeSearch stored procedure call from a GetProductGradeSearchIdentity, and
 * maps the procedure's parameter names back to identity property names. ConstructSelectCommand
 * copies each criterion, then the page number, page size and sort text, into input parameters. The
 * mapper is the reverse lookup a repository error handler uses when the procedure reports a
 * validation error as "parameter:message". Adding a search field means changing the identity, the
 * parameter list and the switch together.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetProductGradeSearchSelectionFactory : ISelectionFactory<GetProductGradeSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetProductGradeSearchSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, GetProductGradeSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetProductGradeSearch");
            // Every parameter is added even when its nullable criterion is null, so the command
            // always carries all eleven parameters.
            db.AddInParameter(dbCommand, "productGradeID", DbType.Int32, domainObject.ProductGradeID);
            // DivisionID and OrderNo are short? values and go out as Int16, matching the way the
            // result factories read those columns back.
            db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
            db.AddInParameter(dbCommand, "productID", DbType.Int32, domainObject.ProductID);
            db.AddInParameter(dbCommand, "gradeID", DbType.Int32, domainObject.GradeID);
            db.AddInParameter(dbCommand, "orderNo", DbType.Int16, domainObject.OrderNo);
            db.AddInParameter(dbCommand, "uNNumber", DbType.String, domainObject.UNNumber);
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            // Paging and sorting values are forwarded untouched; nothing here interprets them.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {            
            // Matching is exact and case-sensitive. For example, "uNNumber" returns "UNNumber",
            // but "UNNumber" itself falls to the default and throws an ArgumentException carrying
            // the InvalidParameterName resource text.
            switch (dbParameter)            
            {                
                case "productGradeID":                    
                    return "ProductGradeID";                
                case "divisionID":                    
                    return "DivisionID";                
                case "productID":                    
                    return "ProductID";                
                case "gradeID":                    
                    return "GradeID";                
                case "orderNo":                    
                    return "OrderNo";                
                case "uNNumber":                    
                    return "UNNumber";                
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
                default:                    
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName),dbParameter);            
            }        
        }	
    }
}
