/*
 * Carries the inputs and results of the form setting type search. GetFormSettingTypeSearchIdentity
 * groups the optional filters, paging values and sort text that the repository's
 * GetFormSettingTypeSearch passes to its selection factory. GetFormSettingTypeSearchFactory
 * converts each returned row into a FormSettingType, including the RCount column.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetFormSettingTypeSearchFactory: IDomainObjectFactory<FormSettingType>
    {
        /// <summary>
        /// Reads RCount before the seven entity columns, so the search procedure must return it;
        /// the by-ID and 'get all' factories do not ask for it. Every column is read by name and
        /// assigned only when not NULL.
        /// </summary>
        public FormSettingType Construct(IDataReader reader)
        {

    		FormSettingType formSettingType = new FormSettingType();

    		int ordRCount = reader.GetOrdinal("RCount");
    		if(!reader.IsDBNull(ordRCount))
    		{
    			formSettingType.RCount = reader.GetInt32(ordRCount);
    		}
    		int ordFormSettingTypeID = reader.GetOrdinal("FormSettingTypeID");
    		if(!reader.IsDBNull(ordFormSettingTypeID))
    		{
    			formSettingType.FormSettingTypeID = reader.GetInt32(ordFormSettingTypeID);
    		}
    		int ordFormSettingTypeName = reader.GetOrdinal("FormSettingTypeName");
    		if(!reader.IsDBNull(ordFormSettingTypeName))
    		{
    			formSettingType.FormSettingTypeName = reader.GetString(ordFormSettingTypeName);
    		}
    		int ordFlags = reader.GetOrdinal("Flags");
    		if(!reader.IsDBNull(ordFlags))
    		{
    			formSettingType.Flags = reader.GetInt32(ordFlags);
    		}
    		int ordCreatedOn = reader.GetOrdinal("CreatedOn");
    		if(!reader.IsDBNull(ordCreatedOn))
    		{
    			formSettingType.CreatedOn = reader.GetDateTime(ordCreatedOn);
    		}
    		int ordCreatedBy = reader.GetOrdinal("CreatedBy");
    		if(!reader.IsDBNull(ordCreatedBy))
    		{
    			formSettingType.CreatedBy = reader.GetString(ordCreatedBy);
    		}
    		int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
    		if(!reader.IsDBNull(ordLastUpdatedOn))
    		{
    			formSettingType.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
    		}
    		int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
    		if(!reader.IsDBNull(ordLastUpdatedBy))
    		{
    			formSettingType.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
    		}

            return formSettingType;
        }
    }

    /// <summary>
    /// Wraps all six search arguments into one value, since a selection factory takes a single
    /// argument. Nothing here checks the values, and nulls stay null.
    /// </summary>
    internal class GetFormSettingTypeSearchIdentity
    {

        /// <summary>
        /// Arguments map one to one onto the properties of the same name, in the same order the
        /// repository passes them.
        /// </summary>
        public GetFormSettingTypeSearchIdentity(int? formSettingTypeID, string formSettingTypeName, int? flags, int? currentPage, int? pageSize, string sortBy)

        {
            FormSettingTypeID = formSettingTypeID;
            FormSettingTypeName = formSettingTypeName;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public int? FormSettingTypeID
        {
            get;
            set;
        }

        public string FormSettingTypeName
        {
            get;
            set;
        }

        public int? Flags
        {
            get;
            set;
        }

        public int? CurrentPage
        {
            get;
            set;
        }

        public int? PageSize
        {
            get;
            set;
        }

        public string SortBy
        {
            get;
            set;
        }
    }
}
