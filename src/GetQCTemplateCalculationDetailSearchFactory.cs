/*
 * Maps rows returned by a QCTemplateCalculationDetail search onto entities, and defines the object
 * that carries that search's criteria. Construct reads the same fourteen named columns as the
 * by-ID row mapper, each guarded against DBNull, so a search result set must expose all of them.
 * GetQCTemplateCalculationDetailSearchIdentity gathers the filters, paging values and sort key
 * into one value. That is the shape in which QCRuleSetRepository passes its own search criteria to
 * a selection factory. The two classes do not reference each other.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Data.Common;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	
	internal class GetQCTemplateCalculationDetailSearchFactory : 
		IDomainObjectFactory<QCTemplateCalculationDetail>
	{		
		/// <summary>
		/// Reads the reader's current row without advancing it. Columns are matched by name, so
		/// extra columns in the search result are ignored, while a missing one makes GetOrdinal
		/// throw.
		/// </summary>
		public QCTemplateCalculationDetail Construct(IDataReader reader)
		{
			QCTemplateCalculationDetail qCTemplateCalculationDetail = new QCTemplateCalculationDetail();
			
			int ordOfAction = reader.GetOrdinal("Action");
			
			// The DBNull check must come before GetString, which throws on a null column. Skipping
			// the assignment leaves the property at the value the new entity starts with.
			if (!reader.IsDBNull(ordOfAction))
			{
				qCTemplateCalculationDetail.Action = reader.GetString(ordOfAction);
			}
			
			int ordOfActionDetail = reader.GetOrdinal("ActionDetail");
			
			if (!reader.IsDBNull(ordOfActionDetail))
			{
				qCTemplateCalculationDetail.ActionDetail = reader.GetString(ordOfActionDetail);
			}
			
			int ordOfCategory = reader.GetOrdinal("Category");
			
			if (!reader.IsDBNull(ordOfCategory))
			{
				qCTemplateCalculationDetail.Category = reader.GetString(ordOfCategory);
			}
			
			int ordOfCreatedBy = reader.GetOrdinal("CreatedBy");
			
			if (!reader.IsDBNull(ordOfCreatedBy))
			{
				qCTemplateCalculationDetail.CreatedBy = reader.GetString(ordOfCreatedBy);
			}
			
			int ordOfCreatedOn = reader.GetOrdinal("CreatedOn");
			
			if (!reader.IsDBNull(ordOfCreatedOn))
			{
				// CreatedOn and LastUpdatedOn are read with GetDateTime, which converts nothing,
				// so the procedure must return them as date-time columns.
				qCTemplateCalculationDetail.CreatedOn = reader.GetDateTime(ordOfCreatedOn);
			}
			
			int ordOfElementSymbol = reader.GetOrdinal("ElementSymbol");
			
			if (!reader.IsDBNull(ordOfElementSymbol))
			{
				qCTemplateCalculationDetail.ElementSymbol = reader.GetString(ordOfElementSymbol);
			}
			
			int ordOfFlags = reader.GetOrdinal("Flags");
			
			if (!reader.IsDBNull(ordOfFlags))
			{
				// Flags, ParentID, the two keys and Sequence are read with GetInt32 and must
				// arrive as 32-bit integers.
				qCTemplateCalculationDetail.Flags = reader.GetInt32(ordOfFlags);
			}
			
			int ordOfLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			
			if (!reader.IsDBNull(ordOfLastUpdatedBy))
			{
				qCTemplateCalculationDetail.LastUpdatedBy = reader.GetString(ordOfLastUpdatedBy);
			}
			
			int ordOfLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			
			if (!reader.IsDBNull(ordOfLastUpdatedOn))
			{
				qCTemplateCalculationDetail.LastUpdatedOn = reader.GetDateTime(ordOfLastUpdatedOn);
			}
			
			int ordOfParentID = reader.GetOrdinal("ParentID");
			
			if (!reader.IsDBNull(ordOfParentID))
			{
				qCTemplateCalculationDetail.ParentID = reader.GetInt32(ordOfParentID);
			}
			
			int ordOfQCTemplateCalculationDetailID = reader.GetOrdinal("QCTemplateCalculationDetailID");
			
			if (!reader.IsDBNull(ordOfQCTemplateCalculationDetailID))
			{
				// The row's own key is optional here too: a null key yields an entity whose key is
				// left unset.
				qCTemplateCalculationDetail.QCTemplateCalculationDetailID = reader.GetInt32(ordOfQCTemplateCalculationDetailID);
			}
			
			int ordOfQCTemplateCalculationID = reader.GetOrdinal("QCTemplateCalculationID");
			
			if (!reader.IsDBNull(ordOfQCTemplateCalculationID))
			{
				qCTemplateCalculationDetail.QCTemplateCalculationID = reader.GetInt32(ordOfQCTemplateCalculationID);
			}
			
			int ordOfSampleCriteria = reader.GetOrdinal("SampleCriteria");
			
			if (!reader.IsDBNull(ordOfSampleCriteria))
			{
				qCTemplateCalculationDetail.SampleCriteria = reader.GetString(ordOfSampleCriteria);
			}
			
			int ordOfSequence = reader.GetOrdinal("Sequence");
			
			if (!reader.IsDBNull(ordOfSequence))
			{
				qCTemplateCalculationDetail.Sequence = reader.GetInt32(ordOfSequence);
			}
			
			return qCTemplateCalculationDetail;
		}
	}

	/// <summary>
	/// Plain holder of search criteria, with no validation and no behavior. Every member is a
	/// nullable int or a string, so any criterion can be left null.
	/// </summary>
	internal class GetQCTemplateCalculationDetailSearchIdentity
	{
        /// <summary>
        /// Arguments are copied to the properties in the order given. Seven are int? and six are
        /// string, so swapping two of the same type still compiles; for example, a page size passed
        /// in the currentPage slot builds without error.
        /// </summary>
        public GetQCTemplateCalculationDetailSearchIdentity(int? qCTemplateCalculationDetailID, int? qCTemplateCalculationID, string category, string elementSymbol, string action, string actionDetail, string sampleCriteria, int? parentID, int? flags, int? sequence, int? currentPage, int? pageSize, string sortBy)
		{
			QCTemplateCalculationDetailID = qCTemplateCalculationDetailID;
			QCTemplateCalculationID = qCTemplateCalculationID;
			Category = category;
			ElementSymbol = elementSymbol;
			Action = action;
			ActionDetail = actionDetail;
			SampleCriteria = sampleCriteria;
			ParentID = parentID;
			Flags = flags;
			Sequence = sequence;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}
	
		/// <summary>
		/// Setters are public, so criteria can be changed after construction.
		/// </summary>
		public int? QCTemplateCalculationDetailID { get; set; }
		public int? QCTemplateCalculationID { get; set; }
		public string Category { get; set; }
		public string ElementSymbol { get; set; }
		public string Action { get; set; }
		public string ActionDetail { get; set; }
		public string SampleCriteria { get; set; }
		public int? ParentID { get; set; }
		public int? Flags { get; set; }
		public int? Sequence { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
	}
}
