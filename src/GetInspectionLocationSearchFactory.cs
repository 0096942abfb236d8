/*
 * Turns one row of the InspectionLocationSearch procedure's result into an InspectionLocation.
 * That result carries an RCount column in addition to the thirteen columns the other
 * InspectionLocation factories read. RCount is copied first, followed by the same columns in the
 * same order. Each column is found by name, skipped when it is a database null, and read with a
 * typed getter. The repository uses this factory with GetInspectionLocationSearchSelectionFactory,
 * which sends the search filters together with currentPage, pageSize and sortBy. The reader has to
 * be on a row already, because this method never advances it.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class constructs an Business Entity object from data in the database.
    /// </summary>
    internal class GetInspectionLocationSearchFactory : IDomainObjectFactory<InspectionLocation>
    {
         #region Construct method
		/// <summary>
        /// Interface member IDomainObjectFactory.
        /// This class determines how to construct the business entity.
        /// </summary>
		/// <param name="reader">An instance of IDataReader</param>
		/// <returns>InspectionLocation</returns>
        public InspectionLocation Construct(IDataReader reader)
		{
			// A new entity per row keeps each search result independent of the others.
			InspectionLocation inspectionLocation = new InspectionLocation();
            // The ordinal variable is reassigned for every column so each null check and the read
            // after it refer to the same column.
            int i;

            // Because RCount is looked up by name, the search result must include it; the result
            // sets read by the other two factories are never asked for it.
            i = reader.GetOrdinal("RCount");
            // A null RCount leaves the property at its default instead of throwing.
            if (!reader.IsDBNull(i)) 
            {
                inspectionLocation.RCount = reader.GetInt32(i);
            }


            i = reader.GetOrdinal("InspectionLocationID");
            if (!reader.IsDBNull(i)) 
            {
                inspectionLocation.InspectionLocationID = reader.GetInt32(i);
            }


            i = reader.GetOrdinal("InspectionLocationName");
            if (!reader.IsDBNull(i)) 
            {
                inspectionLocation.InspectionLocationName = reader.GetString(i);
            }


            i = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(i)) 
            {
                inspectionLocation.Description = reader.GetString(i);
            }


            i = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(i)) 
            {
                // A bit column is needed for GetBoolean; the preceding null check is what lets a
                // null value through without an error.
                inspectionLocation.Active = reader.GetBoolean(i);
            }


            i = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(i)) 
            {
                inspectionLocation.Flags = reader.GetInt32(i);
            }


            i = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(i)) 
            {
                inspectionLocation.CreatedOn = reader.GetDateTime(i);
            }


            i = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(i)) 
            {
                inspectionLocation.CreatedBy = reader.GetString(i);
            }


            i = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(i)) 
            {
                inspectionLocation.LastUpdatedOn = reader.GetDateTime(i);
            }


            i = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(i)) 
            {
                inspectionLocation.LastUpdatedBy = reader.GetString(i);
            }


            i = reader.GetOrdinal("InspectionLocationTypeName");
            if (!reader.IsDBNull(i)) 
            {
                inspectionLocation.InspectionLocationTypeName = reader.GetString(i);
            }


            i = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(i)) 
            {
                // DivisionID must be a 16-bit integer column, so that GetInt16 can read it without
                // a failed cast.
                inspectionLocation.DivisionID = reader.GetInt16(i);
            }

            i = reader.GetOrdinal("Country");
            if (!reader.IsDBNull(i))
            {
                inspectionLocation.Country = reader.GetString(i);
            }

            i = reader.GetOrdinal("City");
            if (!reader.IsDBNull(i))
            {
                inspectionLocation.City = reader.GetString(i);
            }

            // Only the columns that were not null have been copied onto the returned entity.
            return inspectionLocation;
        }
        #endregion        
    }
}
