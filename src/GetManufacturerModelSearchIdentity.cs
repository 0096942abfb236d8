/*
 * Carries the fourteen search filters and paging settings for a manufacturer model search as one
 * object. It is handed to the search selection factory, which turns each property into a stored
 * procedure parameter. Every value type is nullable, so an unset filter travels as null.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetManufacturerModelSearchIdentity
    {
        /// <summary>
        /// Arguments are taken by position. modelName, modelDescription, serialNo and unit are all
        /// strings, so swapping two of them at a call site compiles and silently filters on the
        /// wrong field.
        /// </summary>
        public GetManufacturerModelSearchIdentity(int? manufacturerModelID, int? manufacturerID, string modelName, string modelDescription, string serialNo, short? isComponent, int? unitTypeID, string unit, bool? active, int? locationID, short? divisionID, int? currentPage, int? pageSize, string sortBy) 
        { 
            this.ManufacturerModelID = manufacturerModelID; 
             this.ManufacturerID = manufacturerID; 
             this.ModelName = modelName; 
             this.ModelDescription = modelDescription; 
             this.SerialNo = serialNo; 
             this.IsComponent = isComponent; 
             this.UnitTypeID = unitTypeID; 
             this.Unit = unit; 
             this.Active = active; 
             this.LocationID = locationID; 
             this.DivisionID = divisionID; 
             this.CurrentPage = currentPage; 
             this.PageSize = pageSize; 
             this.SortBy = sortBy; 
         }
        public int? ManufacturerModelID { get; set; } 

        public int? ManufacturerID { get; set; } 

        public string ModelName { get; set; } 

        public string ModelDescription { get; set; } 

        public string SerialNo { get; set; } 

        public short? IsComponent { get; set; } 

        public int? UnitTypeID { get; set; } 

        public string Unit { get; set; } 

        public bool? Active { get; set; } 

        public int? LocationID { get; set; } 

        public short? DivisionID { get; set; } 

        public int? CurrentPage { get; set; } 

        public int? PageSize { get; set; } 

        public string SortBy { get; set; } 
     }
} 
