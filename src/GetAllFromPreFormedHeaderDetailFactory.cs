/*
 * Turns the row an open data reader is positioned on into one PreFormedHeaderDetail entity, as the
 * IDomainObjectFactory contract asks. Construct looks up 16 columns by name, skips any that hold
 * DBNull and copies the rest onto a new entity with a typed getter for each. The caller owns the
 * reader: it must already have moved to a row, and Construct neither advances nor closes it, so
 * calling it once after each Read yields one entity per row.
 */
namespace  BraveNor.LIMS.DAL.DataAccess
{
   using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using System.Text;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

/// <summary>
/// Keeps no fields, so one instance can build entities for any number of rows.
/// </summary>
internal class GetAllFromPreFormedHeaderDetailFactory : IDomainObjectFactory<PreFormedHeaderDetail>
{
// <summary>
 	/// Creates an instance of the PreFormedHeaderDetail Business Entity given an open data reader.
 	/// </summary>
 	/// <param name="reader">The opened data reader used to populate the new instance.</param>
 	/// <returns>PreFormedHeaderDetail Entity instance containing the values contained in the dr.</returns>
 	public PreFormedHeaderDetail Construct(IDataReader reader)
 	{
 	// Created afresh on each call; a property whose column is NULL keeps whatever value this
 	// constructor gives it.
 	PreFormedHeaderDetail preFormedHeaderDetail = new PreFormedHeaderDetail();
		   // Ordinals are resolved by name on every call, so column order in the result set does
		   // not matter, but each of the 16 names must be present or GetOrdinal throws and no
		   // entity is returned.
		   int belongsToOrdinal = reader.GetOrdinal("BelongsTo");
		if (!reader.IsDBNull(belongsToOrdinal))
		{
			preFormedHeaderDetail .BelongsTo = reader.GetString(belongsToOrdinal);
		}
		int digestCodeOrdinal = reader.GetOrdinal("DigestCode");
		if (!reader.IsDBNull(digestCodeOrdinal))
		{
			preFormedHeaderDetail .DigestCode = reader.GetString(digestCodeOrdinal);
		}
		int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
		if (!reader.IsDBNull(lastUpdatedByOrdinal))
		{
			preFormedHeaderDetail .LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
		}
		int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
		if (!reader.IsDBNull(lastUpdatedOnOrdinal))
		{
			// Each typed getter expects its column in the matching type: date/time here, Int32 for
			// the ID columns, decimal for CatchWeight, Int16 for SequenceNo and RetestCount.
			preFormedHeaderDetail .LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
		}
		int preFormedHeaderDetailIDOrdinal = reader.GetOrdinal("PreFormedHeaderDetailID");
		if (!reader.IsDBNull(preFormedHeaderDetailIDOrdinal))
		{
			preFormedHeaderDetail .PreFormedHeaderDetailID = reader.GetInt32(preFormedHeaderDetailIDOrdinal);
		}
		int preFormedHeaderDetailTypeIDOrdinal = reader.GetOrdinal("PreFormedHeaderDetailTypeID");
		if (!reader.IsDBNull(preFormedHeaderDetailTypeIDOrdinal))
		{
		    if (!reader.IsDBNull(preFormedHeaderDetailTypeIDOrdinal))
			{
				preFormedHeaderDetail .PreFormedHeaderDetailTypeID = reader.GetInt32(preFormedHeaderDetailTypeIDOrdinal);
			}
		}
		int preFormedHeaderIDOrdinal = reader.GetOrdinal("PreFormedHeaderID");
		if (!reader.IsDBNull(preFormedHeaderIDOrdinal))
		{
			preFormedHeaderDetail .PreFormedHeaderID = reader.GetInt32(preFormedHeaderIDOrdinal);
		}
		int recordIDOrdinal = reader.GetOrdinal("RecordID");
		if (!reader.IsDBNull(recordIDOrdinal))
		{
			preFormedHeaderDetail .RecordID = reader.GetInt32(recordIDOrdinal);
		}
		int catchWeightOrdinal = reader.GetOrdinal("CatchWeight");
		if (!reader.IsDBNull(catchWeightOrdinal))
		{
		    if (!reader.IsDBNull(catchWeightOrdinal))
			{
				preFormedHeaderDetail .CatchWeight = reader.GetDecimal(catchWeightOrdinal);
			}
		}
		int productOrdinal = reader.GetOrdinal("Product");
		if (!reader.IsDBNull(productOrdinal))
		{
			preFormedHeaderDetail .Product = reader.GetString(productOrdinal);
		}
		int invoiceGroupIDOrdinal = reader.GetOrdinal("InvoiceGroupID");
		if (!reader.IsDBNull(invoiceGroupIDOrdinal))
		{
			preFormedHeaderDetail .InvoiceGroupID = reader.GetInt32(invoiceGroupIDOrdinal);
		}
		int invoiceBasisOrdinal = reader.GetOrdinal("InvoiceBasis");
		if (!reader.IsDBNull(invoiceBasisOrdinal))
		{
			preFormedHeaderDetail .InvoiceBasis = reader.GetString(invoiceBasisOrdinal);
		}
		int detailDescOrdinal = reader.GetOrdinal("DetailDesc");
		if (!reader.IsDBNull(detailDescOrdinal))
		{
			preFormedHeaderDetail .DetailDesc = reader.GetString(detailDescOrdinal);
		}
		int standardRevNoOrdinal = reader.GetOrdinal("StandardRevNo");
		if (!reader.IsDBNull(standardRevNoOrdinal))
		{
			preFormedHeaderDetail .StandardRevNo = reader.GetString(standardRevNoOrdinal);
		}
		int sequenceNoOrdinal = reader.GetOrdinal("SequenceNo");
		if (!reader.IsDBNull(sequenceNoOrdinal))
		{
		if (!reader.IsDBNull(sequenceNoOrdinal))
			{
				// Example: a row with SequenceNo 3 and RetestCount NULL sets SequenceNo to 3 and
				// leaves RetestCount as the constructor set it.
				preFormedHeaderDetail .SequenceNo = reader.GetInt16(sequenceNoOrdinal);
			}
		}
		int retestCountOrdinal = reader.GetOrdinal("RetestCount");
		if (!reader.IsDBNull(retestCountOrdinal))
		{
		if (!reader.IsDBNull(retestCountOrdinal))
			{
				preFormedHeaderDetail .RetestCount = reader.GetInt16(retestCountOrdinal);
			}
		}
		   // Holds only copied values, so the entity stays usable after the reader moves on or
		   // closes.
		   return preFormedHeaderDetail;
  }
}
}
