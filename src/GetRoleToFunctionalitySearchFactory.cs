/*
 * Turns the current row of a role-to-functionality search result into a RoleToFunctionality
 * entity. Besides the link's own IDs, flags and audit columns, it also reads ModuleName,
 * FunctionalityName, FunctionalityDescription and SequenceNo. The result set it is used with must
 * therefore carry all twelve named columns. The reader is used as the caller positioned it and is
 * not advanced.
 */
using System;
using System.Text;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetRoleToFunctionalitySearchFactory

	internal class GetRoleToFunctionalitySearchFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.RoleToFunctionality>
	{
		#region Construct

		/// <summary>
		/// Null columns are skipped rather than converted, so the entity keeps its initial value
		/// for them; a column absent from the result set makes GetOrdinal throw.
		/// </summary>
		public BraveNor.LIMS.DAL.BusinessEntities.RoleToFunctionality Construct(IDataReader reader)
		{
			BraveNor.LIMS.DAL.BusinessEntities.RoleToFunctionality roleToFunctionality = new BraveNor.LIMS.DAL.BusinessEntities.RoleToFunctionality();
			int ordinal;
			ordinal = reader.GetOrdinal("RoleToFunctionalityID");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.RoleToFunctionalityID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("RoleID");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.RoleID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("FunctionalityID");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.FunctionalityID = reader.GetInt32(ordinal);
			}
			// ModuleName, FunctionalityName and FunctionalityDescription are read with GetString
			// and need text columns.
			ordinal = reader.GetOrdinal("ModuleName");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.ModuleName = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("FunctionalityName");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.FunctionalityName = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("FunctionalityDescription");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.FunctionalityDescription = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.Flags = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.LastUpdatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.LastUpdatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.CreatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.CreatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("SequenceNo");
			if (!reader.IsDBNull(ordinal))
			{
				// SequenceNo is read with GetInt16, so the column must be a 16-bit integer, whose
				// range is -32768 to 32767.
				roleToFunctionality.SequenceNo = reader.GetInt16(ordinal);
			}
			return roleToFunctionality;
		} 

		#endregion
	} 

	#endregion

}
