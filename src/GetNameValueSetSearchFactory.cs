/*
 * Builds a NameValueSet from one row of the GetNameValueSetSearch result. It reads the same eleven
 * entity columns as the other NameValueSet row factories, plus RCount.
 * NameValueSetRepository.GetNameValueSetSearch receives it through Find, alongside
 * GetNameValueSetSearchSelectionFactory. The method reads just the current row and leaves
 * advancing the reader to its caller.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Class which represents the mapping between stored procedure results and domain object property name,
	/// when fetching from database a nameValueSetObject.
	/// </summary>
	internal class GetNameValueSetSearchFactory : IDomainObjectFactory<BusinessEntities.NameValueSet>
	{
		public BusinessEntities.NameValueSet Construct(IDataReader reader)
		{
			BusinessEntities.NameValueSet nameValueSet = new BusinessEntities.NameValueSet();
			int index;
			// RCount is the one column read here that the get-all and by-ID factories do not read,
			// so the search procedure must return it on every row or GetOrdinal throws. A NULL
			// RCount leaves the property unset.
			index = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(index))
			nameValueSet.RCount = reader.GetInt32(index);
			index = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(index))
			nameValueSet.Active = reader.GetBoolean(index);
			index = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(index))
			nameValueSet.CreatedBy = reader.GetString(index);
			index = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(index))
			nameValueSet.CreatedOn = reader.GetDateTime(index);
			index = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(index))
			nameValueSet.Flags = reader.GetInt32(index);
			index = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(index))
			nameValueSet.LastUpdatedBy = reader.GetString(index);
			index = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(index))
			nameValueSet.LastUpdatedOn = reader.GetDateTime(index);
			index = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(index))
			nameValueSet.LocationID = reader.GetInt32(index);
			index = reader.GetOrdinal("NameValueSetDescription");
			if (!reader.IsDBNull(index))
			nameValueSet.NameValueSetDescription = reader.GetString(index);
			index = reader.GetOrdinal("NameValueSetID");
			if (!reader.IsDBNull(index))
			nameValueSet.NameValueSetID = reader.GetInt32(index);
			index = reader.GetOrdinal("NameValueSetName");
			if (!reader.IsDBNull(index))
			nameValueSet.NameValueSetName = reader.GetString(index);
			// Any NULL among the columns, NameValueSetTypeID included, is skipped rather than
			// read, so no typed getter ever runs on a NULL.
			index = reader.GetOrdinal("NameValueSetTypeID");
			if (!reader.IsDBNull(index))
			nameValueSet.NameValueSetTypeID = reader.GetInt32(index);
			return nameValueSet;
			}
			}
			}
