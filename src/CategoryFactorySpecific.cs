using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;
using System;
namespace BraveNor.LIMS.DAL.DataAccess

{         
    /// <summary>
    /// This class contains all the CategoryFactory Delete methods
    /// </summary>
     internal sealed class CategoryDeleteFactory : IDeleteFactory<int>,IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Purpose : Method comstruct the Delete command to delete the Category object        
        /// Return value : returns the Delete command
        /// </summary>                
        public DbCommand ConstructDeleteCommand(Database db, int CategoryID)
        {
            // The key parameter is named "CategoryID" in upper camel case, which is the only name
            // the mapper below accepts.
            DbCommand command = db.GetStoredProcCommand("DeleteCategory");              
                db.AddInParameter(command, "CategoryID", DbType.Int32, CategoryID);
            return command;
        }
        /// <summary>
        /// Purpose : Method ios to map db parameters to business entity
        /// Return Type : string Data Type         
        /// Parameters : dbParameter the database parameter        
        /// properties.
        /// </summary>        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case sensitive; it must match the name used in
            // ConstructDeleteCommand.
            if (dbParameter == "CategoryID")
            {
                return "CategoryID"; 
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),dbParameter);

        }
    }

    /// <summary>
    /// This class contains all the CategoryFactory Insert methods
    /// </summary>
    internal sealed class CategoryInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Category>
    {
        /// <summary>
        /// Purpose : Method comstruct the insert command to insert the category object        
        /// Return value : returns the insert command
        /// </summary>                    
        public DbCommand ConstructInsertCommand(Database db, Category category)
        {
            // Parameters are added in the order the code lists them, with the output categoryID
            // placed before description.
            DbCommand command = db.GetStoredProcCommand("InsertCategory");
                // A null name is added as a parameter with no value; the stored procedure decides
                // what to do with it.
                if (category.CategoryName == null)
                {
                    db.AddInParameter(command, "categoryName", DbType.String);
                }
                else
                {
                    db.AddInParameter(command, "categoryName", DbType.String, category.CategoryName);
                }
                if (category.BelongTo == null)
                {
                    db.AddInParameter(command, "belongTo", DbType.String);
                }
                else
                {
                    db.AddInParameter(command, "belongTo", DbType.String, category.BelongTo);
                }
                    // DivisionID is always sent as Int16, with no null check.
                    db.AddInParameter(command, "divisionID", DbType.Int16, category.DivisionID);
                if (category.CreatedOn == null)
                {
                    db.AddInParameter(command, "createdOn", DbType.DateTime);
                }
                else
                {
                    db.AddInParameter(command, "createdOn", DbType.DateTime, category.CreatedOn);
                }
                if (category.CreatedBy == null)
                {
                    db.AddInParameter(command, "createdBy", DbType.String);
                }
                else
                {
                    db.AddInParameter(command, "createdBy", DbType.String, category.CreatedBy);
                }
                if (category.LastUpdatedOn == null)
                {
                    db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
                }
                else
                {
                    db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, category.LastUpdatedOn);
                }
                if (category.LastUpdatedBy == null)
                {
                    db.AddInParameter(command, "lastUpdatedBy", DbType.String);
                }
                else
                {
                    db.AddInParameter(command, "lastUpdatedBy", DbType.String, category.LastUpdatedBy);
                }
                // The output parameter receives the new key. Its size of 4 matches a 32-bit
                // integer.
                db.AddOutParameter(command, "categoryID", DbType.Int32, 4);
                if (category.Description == null)
                {
                    db.AddInParameter(command, "description", DbType.String);
                }
                else
                {
                    db.AddInParameter(command, "description", DbType.String, category.Description);
                }
            return command;
        }
        /// <summary>
        /// Purpose : Method is to set the new id for categoryID
        /// </summary>        
        public void SetNewID(Database db, DbCommand command, Category category)
        {
            // This runs after the insert executes. It reads "CategoryID" while the parameter was
            // added as "categoryID", so the lookup relies on parameter names being matched
            // regardless of case. A null output value makes the int cast throw.
            int id = (int)db.GetParameterValue(command, "CategoryID");
            category.CategoryID = id; 
            
        }
        /// <summary>
        /// Purpose : Method ios to map db parameters to business entity
        /// Return Data Type : String
        /// Parameters : dbParameter the database parameter        
        /// </summary>        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names match those added in ConstructInsertCommand, which use lower camel case.
            switch (dbParameter)
            {
                case "categoryID":
                    return "CategoryID"; 
                case "categoryName":
                    return "CategoryName"; 
                case "belongTo":
                    return "BelongTo"; 
                case "divisionID":
                    return "DivisionID"; 
                case "createdOn":
                    return "CreatedOn"; 
                case "createdBy":
                    return "CreatedBy"; 
                case "lastUpdatedOn":
                    return "LastUpdatedOn"; 
                case "lastUpdatedBy":
                    return "LastUpdatedBy"; 
                case "description":
                    return "Description"; 
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),dbParameter);
            }
        }
    }

    
    /// <summary>
    /// This class contains all the CategoryFactory Save methods
    /// </summary>
     internal class CategoryUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Category>
    {        
        /// <summary>
        /// Purpose : Method comstruct the update command to update the Category object        
        /// Return value : returns the update command
        /// </summary>                        
        public DbCommand ConstructUpdateCommand(Database db, Category category)
        {
            // The key is the first parameter; the stored procedure uses it to find the row to
            // update.
            DbCommand command = db.GetStoredProcCommand("UpdateCategory");
                // CategoryID is always sent, so a Category that was never loaded or inserted is
                // sent with its default key.
                db.AddInParameter(command, "categoryID", DbType.Int32, category.CategoryID);
                if (category.CategoryName == null)
                {
                    db.AddInParameter(command, "categoryName", DbType.String);
                }
                else
                {
                    db.AddInParameter(command, "categoryName", DbType.String, category.CategoryName);
                }
                if (category.BelongTo == null)
                {
                    db.AddInParameter(command, "belongTo", DbType.String);
                }
                else
                {
                    db.AddInParameter(command, "belongTo", DbType.String, category.BelongTo);
                }
                    // As in the insert, DivisionID is always sent as Int16.
                    db.AddInParameter(command, "divisionID", DbType.Int16, category.DivisionID);
                if (category.CreatedOn == null)
                {
                    db.AddInParameter(command, "createdOn", DbType.DateTime);
                }
                else
                {
                    db.AddInParameter(command, "createdOn", DbType.DateTime, category.CreatedOn);
                }
                if (category.CreatedBy == null)
                {
                    db.AddInParameter(command, "createdBy", DbType.String);
                }
                else
                {
                    db.AddInParameter(command, "createdBy", DbType.String, category.CreatedBy);
                }
                // LastUpdatedOn is passed through from the entity; the raise with state 2 for
                // conflicts comes from the procedure.
                if (category.LastUpdatedOn == null)
                {
                    db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
                }
                else
                {
                    db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, category.LastUpdatedOn);
                }
                if (category.LastUpdatedBy == null)
                {
                    db.AddInParameter(command, "lastUpdatedBy", DbType.String);
                }
                else
                {
                    db.AddInParameter(command, "lastUpdatedBy", DbType.String, category.LastUpdatedBy);
                }
                if (category.Description == null)
                {
                    db.AddInParameter(command, "description", DbType.String);
                }
                else
                {
                    db.AddInParameter(command, "description", DbType.String, category.Description);
                }
            return command;
        }
        /// <summary>
        /// Purpose : Method ios to map db parameters to business entity
        /// Return Data Type : String
        /// Parameters : dbParameter the database parameter        
        /// </summary>        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {

            // This must cover every parameter that ConstructUpdateCommand adds, or a validation
            // error on that parameter becomes an ArgumentException.
            switch (dbParameter)
            {
                case "categoryID":
                    return "CategoryID"; 
                case "categoryName":
                    return "CategoryName"; 
                case "belongTo":
                    return "BelongTo"; 
                case "divisionID":
                    return "DivisionID"; 
                case "createdOn":
                    return "CreatedOn"; 
                case "createdBy":
                    return "CreatedBy"; 
                case "lastUpdatedOn":
                    return "LastUpdatedOn"; 
                case "lastUpdatedBy":
                    return "LastUpdatedBy"; 
                case "description":
                    return "Description"; 
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

            }

        }

    }


    /// <summary>
    /// This class contains all the GetAllFromCategory methods related to Category class
    /// </summary>
     internal sealed class GetAllFromCategorySelectionFactory : ISelectionFactory<NullableIdentity>,IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Purpose : Method comstruct the select command to get all the Category objects        
        /// Return value : returns the select command
        /// </summary>                 
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure has no parameters, so the identity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromCategory");      
            
        }
        /// <summary>
        /// Purpose : Method ios to map db parameters to business entity
        /// Return Data Type : String 
        /// Parameters : dbParameter the database parameter        
        /// properties.
        /// </summary>       
        /// <exception cref="System.ArgumentException"></exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // There are no parameters, so every name is rejected.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),dbParameter);
        }
    }


    /// <summary>
    /// This class contains all the GetCategoryByCategoryIDSelectionFactory methods related to Category class
    /// </summary>
     internal sealed class GetCategoryByCategoryIDSelectionFactory : ISelectionFactory<int>,IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Purpose : Method comstruct the select command to get the Category object        
        /// Return value : returns the select command
        /// </summary>                 
        public DbCommand ConstructSelectCommand(Database db, int CategoryID)
        {
            // The name "CategoryID" must match the mapper's check below.
            DbCommand command = db.GetStoredProcCommand("GetCategoryByCategoryID");   
            db.AddInParameter(command,"CategoryID",DbType.Int32, CategoryID);                        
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
            // The comparison is case sensitive.
            if (dbParameter == "CategoryID")
            {
                return "CategoryID";
            }                
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),dbParameter);
        }
     }


    /// <summary>
    /// This class contains all the Category search SelectionFactory methods 
    /// </summary>
     internal sealed class GetCategorySearchSelectionFactory : ISelectionFactory<GetCategorySearchIdentity>,IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Purpose : Method comstruct the select command to get the all the Category objects based on the search parameters        
        /// Return value : returns the select command
        /// </summary>                 
        public DbCommand ConstructSelectCommand(Database db, GetCategorySearchIdentity domainObject)
        {
            // Every filter is added even when it is null, which leaves the filtering rules to the
            // procedure.
            DbCommand command = db.GetStoredProcCommand("GetCategorySearch");
                db.AddInParameter(command,"categoryID", DbType.Int32, domainObject.CategoryID);
                db.AddInParameter(command,"categoryName", DbType.String, domainObject.CategoryName);
                db.AddInParameter(command,"belongTo", DbType.String, domainObject.BelongTo);
                // divisionID is Int16, matching the Nullable<short> filter value.
                db.AddInParameter(command,"divisionID", DbType.Int16, domainObject.DivisionID);
                db.AddInParameter(command,"currentPage", DbType.Int32, domainObject.CurrentPage);
                db.AddInParameter(command,"pageSize", DbType.Int32, domainObject.PageSize);
                db.AddInParameter(command,"sortBy", DbType.String, domainObject.SortBy);

            return command;
        }        
        /// <summary>
        /// Purpose : Method is to map db parameters to business entity
        /// Return value: String 
        /// Parameters : dbParameter the database parameter        
        /// </summary>        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names match the lower camel case parameters added in ConstructSelectCommand.
            switch (dbParameter)
            {
                case "categoryID":
                    return "CategoryID"; 
                case "categoryName":
                    return "CategoryName"; 
                case "belongTo":
                    return "BelongTo"; 
                case "divisionID":
                    return "DivisionID"; 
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
}
