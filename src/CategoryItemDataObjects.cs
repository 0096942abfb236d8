/*
 * Turns rows from category item result sets into CategoryItem objects and carries the search
 * criteria for the paged item search. CategoryItemRepository pairs each selection factory that
 * builds a stored procedure command with one of the factories here. Each Construct call maps the
 * reader's current row to one CategoryItem. It finds each column by name and copies the value only
 * when the column is not DB NULL. The search factory also reads RCount, and the XML factory also
 * reads ActionRequired. GetCategoryItemSearchIdentity only holds values;
 * GetCategoryItemSearchSelectionFactory reads them when it builds its command parameters.
 */
using System;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// This class contains all the GetAllFromCategoryItemFactory methods related to CategoryItem class
	/// </summary>
    internal class GetAllFromCategoryItemFactory : IDomainObjectFactory<CategoryItem>
    {

        /// <summary>
        /// Purpose : Constructing CategoryItem object from the database
        /// Parameters : Reader - to read the data from the db
        /// Return value : Returns CategoryItem object
        /// </summary>
        public CategoryItem Construct(IDataReader reader)
        {

            // A fresh CategoryItem is built for every row, so nothing carries over between rows;
            // any column that is NULL leaves the property at whatever the CategoryItem constructor
            // set.
            CategoryItem item = new CategoryItem();
            // Columns are looked up by name on every call, so the column order in the result set
            // does not matter, but each named column must be present or GetOrdinal throws before
            // any later column is read.
            int iCategoryItemID = reader.GetOrdinal("CategoryItemID");
            // IsDBNull is checked first because the typed getters cannot return NULL; for example
            // a row with CategoryItemID 7 and CategoryID NULL yields an item with CategoryItemID 7
            // and CategoryID left at its default.
            if (!reader.IsDBNull(iCategoryItemID))
            {
                item.CategoryItemID = reader.GetInt32(iCategoryItemID);
            }
            int iCategoryID = reader.GetOrdinal("CategoryID");
            if (!reader.IsDBNull(iCategoryID))
            {
                item.CategoryID = reader.GetInt32(iCategoryID);
            }
            int iBelongTo = reader.GetOrdinal("BelongTo");
            if (!reader.IsDBNull(iBelongTo))
            {
                item.BelongTo = reader.GetString(iBelongTo);
            }
            // RecordID is read with GetString, unlike the two integer IDs above, so the column
            // must come back as text.
            int iRecordID = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(iRecordID))
            {
                item.RecordID = reader.GetString(iRecordID);
            }
            // The audit columns use GetDateTime and GetString, so the result set must return them
            // as date and text types.
            int iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iCreatedOn))
            {
                item.CreatedOn = reader.GetDateTime(iCreatedOn);
            }
            int iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(iCreatedBy))
            {
                item.CreatedBy = reader.GetString(iCreatedBy);
            }
            int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOn))
            {
                item.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            }
            int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedBy))
            {
                item.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
            }
            // The caller receives the filled item; this method does not move the reader to the
            // next row.
            return item;
        }
    }

    /// <summary>
    /// This class contains all the GetCategoryItemByCategoryItemIDFactory methods related to CategoryItem class
    /// </summary>
    internal sealed class GetCategoryItemByCategoryItemIDFactory : IDomainObjectFactory<CategoryItem>
    {

        /// <summary>
        /// Purpose : Constructing CategoryItem object from the database
        /// Parameters : Reader - to read the data from the db
        /// Return value : Returns CategoryItem object
        /// </summary>
        public CategoryItem Construct(IDataReader reader)
        {

            // The mapping is the same column for column as the factory above; the by-ID lookup
            // uses this separate type through FindOne with its own selection factory.
            CategoryItem item = new CategoryItem();
            int iCategoryItemID = reader.GetOrdinal("CategoryItemID");
            if (!reader.IsDBNull(iCategoryItemID))
            {
                item.CategoryItemID = reader.GetInt32(iCategoryItemID);
            }
            int iCategoryID = reader.GetOrdinal("CategoryID");
            if (!reader.IsDBNull(iCategoryID))
            {
                item.CategoryID = reader.GetInt32(iCategoryID);
            }
            int iBelongTo = reader.GetOrdinal("BelongTo");
            if (!reader.IsDBNull(iBelongTo))
            {
                item.BelongTo = reader.GetString(iBelongTo);
            }
            int iRecordID = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(iRecordID))
            {
                item.RecordID = reader.GetString(iRecordID);
            }
            int iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iCreatedOn))
            {
                item.CreatedOn = reader.GetDateTime(iCreatedOn);
            }
            int iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(iCreatedBy))
            {
                item.CreatedBy = reader.GetString(iCreatedBy);
            }
            int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOn))
            {
                item.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            }
            int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedBy))
            {
                item.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
            }
            return item;
        }
    }

    /// <summary>
    /// This class contains the CategoryItem search object. This used to get the all the CategoryItem's objects
    /// based on the search parameters.
    /// </summary>
    internal class GetCategoryItemSearchFactory : IDomainObjectFactory<CategoryItem>
    {

        /// <summary>
        /// Purpose : Constructing CategoryItem object from the database
        /// Parameters : Reader - to read the data from the db
        /// Return value : Returns CategoryItem object
        /// </summary>
        public CategoryItem Construct(IDataReader reader)
        {

            CategoryItem item = new CategoryItem();
            // RCount is read only by the search factory, so the other procedures never need to
            // return it; it is read per row and stored on each item.
            int iRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(iRCount))
            {
                item.RCount = reader.GetInt32(iRCount);
            }
            // After RCount, the remaining columns are mapped exactly as in the get-all factory.
            int iCategoryItemID = reader.GetOrdinal("CategoryItemID");
            if (!reader.IsDBNull(iCategoryItemID))
            {
                item.CategoryItemID = reader.GetInt32(iCategoryItemID);
            }
            int iCategoryID = reader.GetOrdinal("CategoryID");
            if (!reader.IsDBNull(iCategoryID))
            {
                item.CategoryID = reader.GetInt32(iCategoryID);
            }
            int iBelongTo = reader.GetOrdinal("BelongTo");
            if (!reader.IsDBNull(iBelongTo))
            {
                item.BelongTo = reader.GetString(iBelongTo);
            }
            int iRecordID = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(iRecordID))
            {
                item.RecordID = reader.GetString(iRecordID);
            }
            int iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iCreatedOn))
            {
                item.CreatedOn = reader.GetDateTime(iCreatedOn);
            }
            int iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(iCreatedBy))
            {
                item.CreatedBy = reader.GetString(iCreatedBy);
            }
            int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOn))
            {
                item.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            }
            int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedBy))
            {
                item.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
            }
            return item;
        }
    }

    /// <summary>
    /// This class contains the CategoryItem search Identity Object for all the GetCategoryItemSearch methods.
    /// </summary>
    internal class GetCategoryItemSearchIdentity
    {
        /// <summary>
        /// The constructor parameter order must match the call in GetCategoryItemSearch, which
        /// passes categoryName last; swapping two string arguments such as belongTo and recordID
        /// would compile but send each value to the wrong procedure parameter.
        /// </summary>
        public GetCategoryItemSearchIdentity(Nullable<int> categoryItemID, Nullable<int> categoryID, string belongTo, string recordID, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy, string categoryName)
        {
            CategoryItemID = categoryItemID;
            CategoryID = categoryID;
            BelongTo = belongTo;
            RecordID = recordID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
            CategoryName = categoryName;
        }
        /// <summary>
        /// CategoryName is declared first but filled from the last constructor argument; it becomes
        /// the categoryName parameter of the search command.
        /// </summary>
        public string CategoryName { get; set; }
        /// <summary>
        /// The nullable criteria let a caller leave a filter unset; the value is handed as-is to
        /// AddInParameter with no defaulting here.
        /// </summary>
        public Nullable<int> CategoryItemID { get; set; }
        public Nullable<int> CategoryID { get; set; }
        public string BelongTo { get; set; }
        public string RecordID { get; set; }
        /// <summary>
        /// CurrentPage and PageSize are passed through unchecked, so no range check happens on this
        /// side; any paging limits come from the stored procedure.
        /// </summary>
        public Nullable<int> CurrentPage { get; set; }
        public Nullable<int> PageSize { get; set; }
        public string SortBy { get; set; }

    }

    /// <summary>
    /// This class contains the get the CategoryItem objects based on the XML (a valid in the Database) passed.
    /// </summary>
    internal class ProcessManyCategoryItemXMLFactory : IDomainObjectFactory<CategoryItem>
    {

        /// <summary>
        /// Purpose : Constructing CategoryItem object from the database
        /// Parameters : Reader - to read the data from the db
        /// Return value : Returns CategoryItem object
        /// </summary>
        public CategoryItem Construct(IDataReader reader)
        {

            // This factory reads rows returned by ProcessManyCategoryItemXML, which adds
            // ActionRequired to the usual item columns.
            CategoryItem item = new CategoryItem();
            int iCategoryItemID = reader.GetOrdinal("CategoryItemID");
            if (!reader.IsDBNull(iCategoryItemID))
            {
                item.CategoryItemID = reader.GetInt32(iCategoryItemID);
            }
            int iCategoryID = reader.GetOrdinal("CategoryID");
            if (!reader.IsDBNull(iCategoryID))
            {
                item.CategoryID = reader.GetInt32(iCategoryID);
            }
            int iBelongTo = reader.GetOrdinal("BelongTo");
            if (!reader.IsDBNull(iBelongTo))
            {
                item.BelongTo = reader.GetString(iBelongTo);
            }
            int iRecordID = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(iRecordID))
            {
                item.RecordID = reader.GetString(iRecordID);
            }
            int iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iCreatedOn))
            {
                item.CreatedOn = reader.GetDateTime(iCreatedOn);
            }
            int iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(iCreatedBy))
            {
                item.CreatedBy = reader.GetString(iCreatedBy);
            }
            int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOn))
            {
                item.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            }
            int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedBy))
            {
                item.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
            }
            // ActionRequired is the last column read; only this factory requests it, so this
            // procedure's result set must include it while the others need not.
            int iActionRequired = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(iActionRequired))
            {
                item.ActionRequired = reader.GetString(iActionRequired);
            }
            // Each returned item carries both its stored values and the ActionRequired text from
            // the same row.
            return item;
        }
    }

}
