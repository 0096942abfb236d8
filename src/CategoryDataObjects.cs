using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class contains all the GetAllFromCategoryFactory methods related to Category class
	/// </summary>
	
    internal class GetAllFromCategoryFactory : IDomainObjectFactory<Category>
		{
		  
			/// <summary>
			/// Purpose : Constructing Category object from the database
			/// Parameters : Reader - to read the data from the db
			/// Return value : Returns Category object
			/// </summary>
			public Category Construct(IDataReader reader)
			{
			
			// Any column that is DBNull keeps the default value of the new Category.
			Category item = new Category();
			// GetOrdinal throws IndexOutOfRangeException if the procedure stops returning this
			// column.
			int iCategoryID = reader.GetOrdinal("CategoryID");
            if (!reader.IsDBNull(iCategoryID))
			{
			item.CategoryID = reader.GetInt32(iCategoryID);
			}
			int iCategoryName = reader.GetOrdinal("CategoryName");
            if (!reader.IsDBNull(iCategoryName))
			{
			item.CategoryName = reader.GetString(iCategoryName);
			}
			int iBelongTo = reader.GetOrdinal("BelongTo");
            if (!reader.IsDBNull(iBelongTo))
			{
			item.BelongTo = reader.GetString(iBelongTo);
			}
			int iDivisionID = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(iDivisionID))
			{
			// The column must be a smallint; GetInt16 does not convert wider types.
			item.DivisionID = reader.GetInt16(iDivisionID);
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
			int iDescription = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(iDescription))
			{
			item.Description = reader.GetString(iDescription);
			}
			return item;
			}
		}

	/// <summary>
	/// This class contains all the GetCategoryByCategoryIDFactory methods related to Category class
	/// </summary>
	
    internal sealed class GetCategoryByCategoryIDFactory : IDomainObjectFactory<Category>
		{
		  
			/// <summary>
			/// Purpose : Constructing Category object from the database
			/// Parameters : Reader - to read the data from the db
			/// Return value : Returns Category object
			/// </summary>
			public Category Construct(IDataReader reader)
			{
			
			// Same mapping as GetAllFromCategoryFactory; the two must change together when columns
			// change.
			Category item = new Category();
			int iCategoryID = reader.GetOrdinal("CategoryID");
            if (!reader.IsDBNull(iCategoryID))
			{
			item.CategoryID = reader.GetInt32(iCategoryID);
			}
			int iCategoryName = reader.GetOrdinal("CategoryName");
            if (!reader.IsDBNull(iCategoryName))
			{
			item.CategoryName = reader.GetString(iCategoryName);
			}
			int iBelongTo = reader.GetOrdinal("BelongTo");
            if (!reader.IsDBNull(iBelongTo))
			{
			item.BelongTo = reader.GetString(iBelongTo);
			}
			int iDivisionID = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(iDivisionID))
			{
			item.DivisionID = reader.GetInt16(iDivisionID);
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
			int iDescription = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(iDescription))
			{
			item.Description = reader.GetString(iDescription);
			}
			return item;
			}
		}

	/// <summary>
	/// This class contains the Category search object. This used to get the all the Category's objects
	/// based on the search parameters.
	/// </summary>
	
    internal class GetCategorySearchFactory : IDomainObjectFactory<Category>
		{
		  
			/// <summary>
			/// Purpose : Constructing Category object from the database
			/// Parameters : Reader - to read the data from the db
			/// Return value : Returns Category object
			/// </summary>
			public Category Construct(IDataReader reader)
			{
			
			// The search result adds an RCount column that the other Category readers do not
			// expect.
			Category item = new Category();
			// The procedure must return RCount on every row, or GetOrdinal throws.
			int iRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(iRCount))
			{
			item.RCount = reader.GetInt32(iRCount);
			}
			int iCategoryID = reader.GetOrdinal("CategoryID");
            if (!reader.IsDBNull(iCategoryID))
			{
			item.CategoryID = reader.GetInt32(iCategoryID);
			}
			int iCategoryName = reader.GetOrdinal("CategoryName");
            if (!reader.IsDBNull(iCategoryName))
			{
			item.CategoryName = reader.GetString(iCategoryName);
			}
			int iBelongTo = reader.GetOrdinal("BelongTo");
            if (!reader.IsDBNull(iBelongTo))
			{
			item.BelongTo = reader.GetString(iBelongTo);
			}
			int iDivisionID = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(iDivisionID))
			{
			item.DivisionID = reader.GetInt16(iDivisionID);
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
			int iDescription = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(iDescription))
			{
			item.Description = reader.GetString(iDescription);
			}
			return item;
			}		
	} 
}
