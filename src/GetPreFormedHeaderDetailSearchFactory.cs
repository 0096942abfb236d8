/*
 * Turns one row of the preformed-header detail search result into a PreFormedHeaderDetail.
 * Construct looks up each column by name and copies it into the matching property, but only when
 * the column is not DBNull. A null column therefore leaves the property as the new object
 * initialised it. The caller must already have advanced the reader to a row before calling
 * Construct.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetPreFormedHeaderDetailSearchFactory : IDomainObjectFactory<PreFormedHeaderDetail>
	{

		/// <summary>
		/// GetOrdinal is called for every listed column. If any of them is absent from the result
		/// set it throws, so the procedure must return all sixteen columns, even those that are
		/// null.
		/// </summary>
		public PreFormedHeaderDetail Construct(IDataReader reader)
		{
			var preFormedHeaderDetail = new PreFormedHeaderDetail();
			// additional fields are issued for paginated queries
            int rCountOrdinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountOrdinal))
            {
                preFormedHeaderDetail.RCount = reader.GetInt32(rCountOrdinal);
            }
			
			// Every following block repeats the same rule: find the column, skip it if it is
			// DBNull, and otherwise read it with a typed getter. The getter's type must match the
			// column's type.
			int preFormedHeaderDetailIDOrdinal = reader.GetOrdinal("PreFormedHeaderDetailID");
			if (!reader.IsDBNull(preFormedHeaderDetailIDOrdinal))
			{
				preFormedHeaderDetail.PreFormedHeaderDetailID = reader.GetInt32(preFormedHeaderDetailIDOrdinal);
			}
			int preFormedHeaderIDOrdinal = reader.GetOrdinal("PreFormedHeaderID");
			if (!reader.IsDBNull(preFormedHeaderIDOrdinal))
			{
				preFormedHeaderDetail.PreFormedHeaderID = reader.GetInt32(preFormedHeaderIDOrdinal);
			}
			int belongsToOrdinal = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(belongsToOrdinal))
			{
				preFormedHeaderDetail.BelongsTo = reader.GetString(belongsToOrdinal);
			}
			int recordIDOrdinal = reader.GetOrdinal("RecordID");
			if (!reader.IsDBNull(recordIDOrdinal))
			{
				preFormedHeaderDetail.RecordID = reader.GetInt32(recordIDOrdinal);
			}
			int digestCodeOrdinal = reader.GetOrdinal("DigestCode");
			if (!reader.IsDBNull(digestCodeOrdinal))
			{
				preFormedHeaderDetail.DigestCode = reader.GetString(digestCodeOrdinal);
			}
			int preFormedHeaderDetailTypeIDOrdinal = reader.GetOrdinal("PreFormedHeaderDetailTypeID");
			if (!reader.IsDBNull(preFormedHeaderDetailTypeIDOrdinal))
			{
				preFormedHeaderDetail.PreFormedHeaderDetailTypeID = reader.GetInt32(preFormedHeaderDetailTypeIDOrdinal);
			}
			// LastUpdatedOn is read as a DateTime.
			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				preFormedHeaderDetail.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}
			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				preFormedHeaderDetail.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}
			// CatchWeight is read with GetDecimal, so the column must hold a decimal value.
			int catchWeightOrdinal = reader.GetOrdinal("CatchWeight");
			if (!reader.IsDBNull(catchWeightOrdinal))
			{
				preFormedHeaderDetail.CatchWeight = reader.GetDecimal(catchWeightOrdinal);
			}
			int productOrdinal = reader.GetOrdinal("Product");
			if (!reader.IsDBNull(productOrdinal))
			{
				preFormedHeaderDetail.Product = reader.GetString(productOrdinal);
			}
			int invoiceGroupIDOrdinal = reader.GetOrdinal("InvoiceGroupID");
			if (!reader.IsDBNull(invoiceGroupIDOrdinal))
			{
				preFormedHeaderDetail.InvoiceGroupID = reader.GetInt32(invoiceGroupIDOrdinal);
			}
			int invoiceBasisOrdinal = reader.GetOrdinal("InvoiceBasis");
			if (!reader.IsDBNull(invoiceBasisOrdinal))
			{
				preFormedHeaderDetail.InvoiceBasis = reader.GetString(invoiceBasisOrdinal);
			}
			int detailDescOrdinal = reader.GetOrdinal("DetailDesc");
			if (!reader.IsDBNull(detailDescOrdinal))
			{
				preFormedHeaderDetail.DetailDesc = reader.GetString(detailDescOrdinal);
			}
			int standardRevNoOrdinal = reader.GetOrdinal("StandardRevNo");
			if (!reader.IsDBNull(standardRevNoOrdinal))
			{
				preFormedHeaderDetail.StandardRevNo = reader.GetString(standardRevNoOrdinal);
			}
			// SequenceNo and RetestCount are read with GetInt16, so both columns are expected to
			// be 16-bit integers, not 32-bit.
			int sequenceNoOrdinal = reader.GetOrdinal("SequenceNo");
			if (!reader.IsDBNull(sequenceNoOrdinal))
			{
				preFormedHeaderDetail.SequenceNo = reader.GetInt16(sequenceNoOrdinal);
			}
			int retestCountOrdinal = reader.GetOrdinal("RetestCount");
			if (!reader.IsDBNull(retestCountOrdinal))
			{
				preFormedHeaderDetail.RetestCount = reader.GetInt16(retestCountOrdinal);
			}
			// ActionRequired is not read here; that column is only mapped by
			// ProcessManyPreFormedHeaderDetailXMLFactory.
			return preFormedHeaderDetail;
		}

	}
}
