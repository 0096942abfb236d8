using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;
namespace BraveNor.LIMS.DAL.DataAccess

{
    /// <summary>
    /// This class contains all the GetAllFromCategoryItemSelectionFactory methods related to CategoryItem class
    /// </summary>
    internal sealed class GetAllFromCategoryItemSelectionFactory : ISelectionFactory<NullableIdentity>,IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Purpose : Method comstruct the select command to get all the CategoryItem objects        
        /// Return value : returns the select command
        /// </summary>                 
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure has no parameters, so the identity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromCategoryItem");      
            
        }
        /// <summary>
        /// Purpose : Method ios to map db parameters to business entity
        /// Return Data Type : String 
        /// Parameters : dbParameter the database parameter        
        /// properties.
        /// </summary>        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {    
             // There are no parameters to map, so any name reported by the database is rejected.
             // When this is called from a validation error, this ArgumentException replaces the
             // repository exception.
             throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),dbParameter);
        }
       
    }


    /// <summary>
    /// This class contains all the GetCategoryItemByCategoryItemIDSelectionFactory methods related to CategoryItem class
    /// </summary>
    internal sealed class GetCategoryItemByCategoryItemIDSelectionFactory : ISelectionFactory<int>,IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Purpose : Method comstruct the select command to get the CategoryItem object        
        /// Return value : returns the select command
        /// </summary>                 
        public DbCommand ConstructSelectCommand(Database db, int CategoryItemID)
        {
            // The parameter name "CategoryItemID" must match the name checked in
            // MapDbParameterToBusinessEntityProperty below.
            DbCommand command = db.GetStoredProcCommand("GetCategoryItemByCategoryItemID");   
            db.AddInParameter(command,"CategoryItemID",DbType.Int32, CategoryItemID);                        
            return command;
        }        
        /// <summary>
        /// Purpose : Method ios to map db parameters to business entity
        /// Return Data Type : String 
        /// Parameters : dbParameter the database parameter        
        /// properties.
        /// </summary>        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case sensitive, so a lower-case name in an error message is
            // rejected.
            if (dbParameter == "CategoryItemID")
            {
                return "CategoryItemID";
            }                
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),dbParameter);
        }
     }


    /// <summary>
    /// This class contains all the CategoryItem search SelectionFactory methods 
    /// </summary>
    internal sealed class GetCategoryItemSearchSelectionFactory : ISelectionFactory<GetCategoryItemSearchIdentity>,IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Purpose : Method comstruct the select command to get the all the CategoryItem objects based on the search parameters        
        /// Return value : returns the select command
        /// </summary>                 
        public DbCommand ConstructSelectCommand(Database db, GetCategoryItemSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetCategoryItemSearch"); 
         
                // Null values in the identity are sent to the procedure as null filters.
                db.AddInParameter(command,"categoryItemID", DbType.Int32, domainObject.CategoryItemID);
                db.AddInParameter(command,"categoryID", DbType.Int32, domainObject.CategoryID);
                db.AddInParameter(command,"belongTo", DbType.String, domainObject.BelongTo);
                db.AddInParameter(command,"recordID", DbType.String, domainObject.RecordID);
                // currentPage and pageSize select the page of results; RCount in each row carries
                // the result count.
                db.AddInParameter(command,"currentPage", DbType.Int32, domainObject.CurrentPage);
                db.AddInParameter(command,"pageSize", DbType.Int32, domainObject.PageSize);
                db.AddInParameter(command,"sortBy", DbType.String, domainObject.SortBy);
                db.AddInParameter(command,"categoryName", DbType.String, domainObject.CategoryName);
         
            
            return command;
        }        
        /// <summary>
        /// Purpose : Method is to map db parameters to business entity
        /// Return value: String 
        /// Parameters : dbParameter the database parameter        
        /// </summary>        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each case must match a name used in ConstructSelectCommand, which uses lower camel
            // case. An unmatched name throws ArgumentException.
            switch (dbParameter)
            {
                case "categoryItemID":
                    return "CategoryItemID"; 
                case "categoryID":
                    return "CategoryID"; 
                case "categoryName":
                    return "CategoryName"; 
                case "belongTo":
                    return "BelongTo";  
                case "recordID":
                    return "RecordID";  
                case "currentPage":
                    return "CurrentPage";  
                case "pageSize":
                    return "PageSize"; 
                case "sortBy":
                    return "SortBy";   
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),dbParameter);
            }
        }
     }



    /// <summary>
    /// This class contains all the ProcessManyCategoryItemXML methods related to CategoryItem class
    /// </summary>
    internal sealed class ProcessManyCategoryItemXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Purpose : Method comstruct the select command to get the all the CategoryItem objects        
        /// Return value : returns the select command
        /// </summary>                 
        public DbCommand ConstructSelectCommand(Database db,string itemXML)
        {
            // The whole batch is sent as one string parameter named "XML".
            DbCommand command = db.GetStoredProcCommand("ProcessManyCategoryItemXML");

                db.AddInParameter(command, "XML", DbType.String, itemXML);
            

            return command;
        }

        /// <summary>
        /// Purpose : Method ios to map db parameters to business entity
        /// Return Data Type : String 
        /// Parameters : dbParameter the database parameter        
        /// </summary>    
        /// <exception cref="System.ArgumentException"></exception>
        /// <param name="dbParameter">String is expected for comparison with the XML properties.</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the single "XML" parameter can be named in a validation error.
            if (dbParameter == "XML")
            {
                return "XML";
            }

            // Unlike the other mappers, the message here is only the parameter name.
            throw new ArgumentException(dbParameter);

        }
    }

}
