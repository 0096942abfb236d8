/*
 * Builds one SubContract from the current row of a data reader, for the repository's
 * ProcessManySubContractXML call, which turns each returned row into an object. Each column is
 * looked up by name and checked for NULL. A column that has a value is read with the getter for
 * its type and copied to the matching property. A NULL column is skipped, so that property keeps
 * whatever value a new SubContract starts with. The reader must already be positioned on a row;
 * this code never advances it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Resources;
using System.Text;

using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{   
	/// <summary>
	/// Factory for constructing SubContract domain objects.
	/// </summary>
	internal class ProcessManySubContractXMLFactory : IDomainObjectFactory<SubContract> 
	{
		#region Construction
		/// <summary>
		/// Construct a SubContract domain object.
		/// </summary>
		/// <param name="reader">A datareader containing the fields required to populate the SubContract.</param>
		/// <returns>A hydratedSubContract object.</returns>
		public SubContract Construct(IDataReader reader)
		{
			// Construct new SubContract domain object, then populate it.
			SubContract returnObj = new SubContract();
			// Reused for every column: each GetOrdinal call below overwrites it before the NULL
			// check and the read that follow.
			int ordinal;

			// GetOrdinal throws if the result set has no column by this name, so every name read
			// below must be returned by the procedure, even when its value is NULL.
			ordinal = reader.GetOrdinal("SubContractID");

			if (!reader.IsDBNull(ordinal))
			{
				// GetInt64 needs the column to hold a 64-bit integer. Each getter below must
				// likewise match its column's type, for example GetInt16 for DivisionID and
				// GetInt32 for LocationID.
				returnObj.SubContractID = reader.GetInt64(ordinal);
			}

			ordinal = reader.GetOrdinal("SubContractNumber");

			if (!reader.IsDBNull(ordinal))
			{
				returnObj.SubContractNumber = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("Type");

			if (!reader.IsDBNull(ordinal))
			{
				returnObj.Type = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("BelongsTo");

			if (!reader.IsDBNull(ordinal))
			{
				returnObj.BelongsTo = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("RecordID");

			if (!reader.IsDBNull(ordinal))
			{
				returnObj.RecordID = reader.GetInt64(ordinal);
			}

			ordinal = reader.GetOrdinal("SubContractDate");

			if (!reader.IsDBNull(ordinal))
			{
				returnObj.SubContractDate = reader.GetDateTime(ordinal);
			}

			ordinal = reader.GetOrdinal("Reason");

			if (!reader.IsDBNull(ordinal))
			{
				returnObj.Reason = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("Info");

			if (!reader.IsDBNull(ordinal))
			{
				returnObj.Info = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("Remark");

			if (!reader.IsDBNull(ordinal))
			{
				returnObj.Remark = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("EmailTemplateID");

			if (!reader.IsDBNull(ordinal))
			{
				returnObj.EmailTemplateID = reader.GetInt32(ordinal);
			}

			ordinal = reader.GetOrdinal("SubContractEmail");

			if (!reader.IsDBNull(ordinal))
			{
				returnObj.SubContractEmail = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("Overtime");

			if (!reader.IsDBNull(ordinal))
			{
				// A NULL here leaves Overtime at its starting value rather than setting it to
				// false.
				returnObj.Overtime = reader.GetBoolean(ordinal);
			}

			ordinal = reader.GetOrdinal("Flags");

			if (!reader.IsDBNull(ordinal))
			{
				returnObj.Flags = reader.GetInt32(ordinal);
			}

			ordinal = reader.GetOrdinal("DivisionID");

			if (!reader.IsDBNull(ordinal))
			{
				returnObj.DivisionID = reader.GetInt16(ordinal);
			}

			ordinal = reader.GetOrdinal("LocationID");

			if (!reader.IsDBNull(ordinal))
			{
				returnObj.LocationID = reader.GetInt32(ordinal);
			}

			ordinal = reader.GetOrdinal("CreatedBy");

			if (!reader.IsDBNull(ordinal))
			{
				returnObj.CreatedBy = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("CreatedOn");

			if (!reader.IsDBNull(ordinal))
			{
				returnObj.CreatedOn = reader.GetDateTime(ordinal);
			}

			ordinal = reader.GetOrdinal("LastUpdatedBy");

			if (!reader.IsDBNull(ordinal))
			{
				returnObj.LastUpdatedBy = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("LastUpdatedOn");

			if (!reader.IsDBNull(ordinal))
			{
				returnObj.LastUpdatedOn = reader.GetDateTime(ordinal);
			}

			ordinal = reader.GetOrdinal("Attention");

			if (!reader.IsDBNull(ordinal))
			{
				returnObj.Attention = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("InstructedBy");

			if (!reader.IsDBNull(ordinal))
			{
				returnObj.InstructedBy = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("ActionRequired");

			if (!reader.IsDBNull(ordinal))
			{
				returnObj.ActionRequired = reader.GetString(ordinal);
			}

			// The object is returned even if every column was NULL; no field is checked as
			// required.
			return returnObj;
		}
		#endregion
	}
}
