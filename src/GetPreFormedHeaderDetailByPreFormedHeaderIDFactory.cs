namespace  BraveNor.LIMS.DAL.DataAccess
{
   using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using System.Text;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

/// <summary>
/// Builds one PreFormedHeaderDetail from a row returned by a lookup by header ID.
/// </summary>
internal sealed class GetPreFormedHeaderDetailByPreFormedHeaderIDFactory : IDomainObjectFactory<PreFormedHeaderDetail>
{
// <summary>
 	/// Creates an instance of the PreFormedHeaderDetail Business Entity given an open data reader.
 	/// </summary>
 	/// <param name="reader">The opened data reader used to populate the new instance.</param>
 	/// <returns>PreFormedHeaderDetail Entity instance containing the values contained in the dr.</returns>
 	public PreFormedHeaderDetail Construct(IDataReader reader)
 	{
 	PreFormedHeaderDetail object0 = new PreFormedHeaderDetail();
		   // Every listed column must be in the result set, since GetOrdinal throws when a name is
		   // absent. A DBNull column leaves the property at its default.
		   int tempOrd0 = reader.GetOrdinal("BelongsTo");
		if (!reader.IsDBNull(tempOrd0))
		{
			object0 .BelongsTo = reader.GetString(tempOrd0);
		}
		int tempOrd1 = reader.GetOrdinal("DigestCode");
		if (!reader.IsDBNull(tempOrd1))
		{
			object0 .DigestCode = reader.GetString(tempOrd1);
		}
		int tempOrd2 = reader.GetOrdinal("LastUpdatedBy");
		if (!reader.IsDBNull(tempOrd2))
		{
			object0 .LastUpdatedBy = reader.GetString(tempOrd2);
		}
		int tempOrd3 = reader.GetOrdinal("LastUpdatedOn");
		if (!reader.IsDBNull(tempOrd3))
		{
			object0 .LastUpdatedOn = reader.GetDateTime(tempOrd3);
		}
		int tempOrd4 = reader.GetOrdinal("PreFormedHeaderDetailID");
		if (!reader.IsDBNull(tempOrd4))
		{
			object0 .PreFormedHeaderDetailID = reader.GetInt32(tempOrd4);
		}
		int tempOrd5 = reader.GetOrdinal("PreFormedHeaderDetailTypeID");
		if (!reader.IsDBNull(tempOrd5))
		{
		    if (!reader.IsDBNull(tempOrd5))
			{
				object0 .PreFormedHeaderDetailTypeID = reader.GetInt32(tempOrd5);
			}
		}
		int tempOrd6 = reader.GetOrdinal("PreFormedHeaderID");
		if (!reader.IsDBNull(tempOrd6))
		{
			object0 .PreFormedHeaderID = reader.GetInt32(tempOrd6);
		}
		int tempOrd7 = reader.GetOrdinal("RecordID");
		if (!reader.IsDBNull(tempOrd7))
		{
			object0 .RecordID = reader.GetInt32(tempOrd7);
		}
		// CatchWeight is read as decimal; SequenceNo and RetestCount below are read as Int16, and
		// those column types must match.
		int tempOrd8 = reader.GetOrdinal("CatchWeight");
		if (!reader.IsDBNull(tempOrd8))
		{
		    if (!reader.IsDBNull(tempOrd8))
			{
				object0 .CatchWeight = reader.GetDecimal(tempOrd8);
			}
		}
		int tempOrd9 = reader.GetOrdinal("Product");
		if (!reader.IsDBNull(tempOrd9))
		{
			object0 .Product = reader.GetString(tempOrd9);
		}
		int tempOrd10 = reader.GetOrdinal("InvoiceGroupID");
		if (!reader.IsDBNull(tempOrd10))
		{
			object0 .InvoiceGroupID = reader.GetInt32(tempOrd10);
		}
		int tempOrd11 = reader.GetOrdinal("InvoiceBasis");
		if (!reader.IsDBNull(tempOrd11))
		{
			object0 .InvoiceBasis = reader.GetString(tempOrd11);
		}
		int tempOrd12 = reader.GetOrdinal("DetailDesc");
		if (!reader.IsDBNull(tempOrd12))
		{
			object0 .DetailDesc = reader.GetString(tempOrd12);
		}
		int tempOrd13 = reader.GetOrdinal("StandardRevNo");
		if (!reader.IsDBNull(tempOrd13))
		{
			object0 .StandardRevNo = reader.GetString(tempOrd13);
		}
		int tempOrd14 = reader.GetOrdinal("SequenceNo");
		if (!reader.IsDBNull(tempOrd14))
		{
		if (!reader.IsDBNull(tempOrd14))
			{
				object0 .SequenceNo = reader.GetInt16(tempOrd14);
			}
		}
		int tempOrd15 = reader.GetOrdinal("RetestCount");
		if (!reader.IsDBNull(tempOrd15))
		{
		if (!reader.IsDBNull(tempOrd15))
			{
				object0 .RetestCount = reader.GetInt16(tempOrd15);
			}
		}
		   return object0;
  }
}
}
