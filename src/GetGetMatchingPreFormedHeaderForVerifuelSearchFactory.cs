/*
 * Maps one row of a data reader onto a new PreFormedHeader, using the same columns, order and
 * getters as GetGetMatchingPreFormedHeaderForMMTSearchFactory. Each column is found by name and
 * checked for a database null. If it holds a value, a typed getter reads it into the property of
 * the same name. The reader has to be on a row already, because Construct reads only the current
 * one and never calls Read. Any column named here that the result set lacks makes the lookup
 * throw, while unnamed columns are ignored.
 */
using System.Data;
using System.Diagnostics.CodeAnalysis;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Marked ExcludeFromCodeCoverage, so coverage tools skip this class; run-time behaviour is
	/// unchanged.
	/// </summary>
	[ExcludeFromCodeCoverage]
	internal class GetGetMatchingPreFormedHeaderForVerifuelSearchFactory : IDomainObjectFactory<PreFormedHeader>
	{
		/// <summary>
		/// Constructs the domain specific object.
		/// </summary>
		/// <param name="reader">The domain specific data reader.</param>
		public PreFormedHeader Construct(IDataReader reader)
		{
			// Creating the object first means null columns simply leave their properties at the
			// values a freshly constructed PreFormedHeader holds.
			PreFormedHeader value = new PreFormedHeader();
			
			// The null check must come first, since calling GetInt32, GetString or another typed
			// getter on a null field fails. A null RCount, for example, skips the assignment, and
			// RCount keeps its starting value.
			int RCountIndex = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(RCountIndex))
				value.RCount = reader.GetInt32(RCountIndex);
			int ActiveIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ActiveIndex))
				value.Active = reader.GetBoolean(ActiveIndex);
			int ClientIDIndex = reader.GetOrdinal("ClientID");
			if (!reader.IsDBNull(ClientIDIndex))
				value.ClientID = reader.GetInt32(ClientIDIndex);
			int CreatedByIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(CreatedByIndex))
				value.CreatedBy = reader.GetString(CreatedByIndex);
			// GetDateTime and the other getters expect the column's stored type. For readers such
			// as SqlDataReader a mismatch raises InvalidCastException rather than converting, so
			// any column type change needs the matching getter.
			int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(CreatedOnIndex))
				value.CreatedOn = reader.GetDateTime(CreatedOnIndex);
			int CycleSizeIndex = reader.GetOrdinal("CycleSize");
			if (!reader.IsDBNull(CycleSizeIndex))
				value.CycleSize = reader.GetInt32(CycleSizeIndex);
			int ExtraBlankAtIndex = reader.GetOrdinal("ExtraBlankAt");
			if (!reader.IsDBNull(ExtraBlankAtIndex))
				value.ExtraBlankAt = reader.GetInt32(ExtraBlankAtIndex);
			int BlankAtZeroIndex = reader.GetOrdinal("BlankAtZero");
			if (!reader.IsDBNull(BlankAtZeroIndex))
				value.BlankAtZero = reader.GetBoolean(BlankAtZeroIndex);
			int IsBlankFixedIndex = reader.GetOrdinal("IsBlankFixed");
			if (!reader.IsDBNull(IsBlankFixedIndex))
				value.IsBlankFixed = reader.GetBoolean(IsBlankFixedIndex);
			int FixedDuplicateAtIndex = reader.GetOrdinal("FixedDuplicateAt");
			if (!reader.IsDBNull(FixedDuplicateAtIndex))
				value.FixedDuplicateAt = reader.GetInt32(FixedDuplicateAtIndex);
			// Worked case: FixedStandardAt 4 in the row sets the property to 4, while a null skips
			// the line and leaves the property as it was.
			int FixedStandardAtIndex = reader.GetOrdinal("FixedStandardAt");
			if (!reader.IsDBNull(FixedStandardAtIndex))
				value.FixedStandardAt = reader.GetInt32(FixedStandardAtIndex);
			int IncrementBetweenIndex = reader.GetOrdinal("IncrementBetween");
			if (!reader.IsDBNull(IncrementBetweenIndex))
				value.IncrementBetween = reader.GetInt32(IncrementBetweenIndex);
			int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(LastUpdatedByIndex))
				value.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
			int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(LastUpdatedOnIndex))
				value.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
			int LocationIDIndex = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(LocationIDIndex))
				value.LocationID = reader.GetInt32(LocationIDIndex);
			int NumberInRangesIndex = reader.GetOrdinal("NumberInRanges");
			if (!reader.IsDBNull(NumberInRangesIndex))
				value.NumberInRanges = reader.GetBoolean(NumberInRangesIndex);
			int PreFormedHeaderIDIndex = reader.GetOrdinal("PreFormedHeaderID");
			if (!reader.IsDBNull(PreFormedHeaderIDIndex))
				value.PreFormedHeaderID = reader.GetInt32(PreFormedHeaderIDIndex);
			int RandomDuplicatePerCycleIndex = reader.GetOrdinal("RandomDuplicatePerCycle");
			if (!reader.IsDBNull(RandomDuplicatePerCycleIndex))
				value.RandomDuplicatePerCycle = reader.GetInt32(RandomDuplicatePerCycleIndex);
			int RandomSplitPerCycleIndex = reader.GetOrdinal("RandomSplitPerCycle");
			if (!reader.IsDBNull(RandomSplitPerCycleIndex))
				value.RandomSplitPerCycle = reader.GetInt32(RandomSplitPerCycleIndex);
			int RandomStandardPerCycleIndex = reader.GetOrdinal("RandomStandardPerCycle");
			if (!reader.IsDBNull(RandomStandardPerCycleIndex))
				value.RandomStandardPerCycle = reader.GetInt32(RandomStandardPerCycleIndex);
			int SchemeIDIndex = reader.GetOrdinal("SchemeID");
			if (!reader.IsDBNull(SchemeIDIndex))
				value.SchemeID = reader.GetInt32(SchemeIDIndex);
			int PreFormedHeaderNameIndex = reader.GetOrdinal("PreFormedHeaderName");
			if (!reader.IsDBNull(PreFormedHeaderNameIndex))
				value.PreFormedHeaderName = reader.GetString(PreFormedHeaderNameIndex);
			int FlagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(FlagsIndex))
				value.Flags = reader.GetInt32(FlagsIndex);
			int WorkTypeIDIndex = reader.GetOrdinal("WorkTypeID");
			if (!reader.IsDBNull(WorkTypeIDIndex))
				value.WorkTypeID = reader.GetInt32(WorkTypeIDIndex);
			int CoalTypeIDIndex = reader.GetOrdinal("CoalTypeID");
			if (!reader.IsDBNull(CoalTypeIDIndex))
				value.CoalTypeID = reader.GetInt32(CoalTypeIDIndex);
			int SiteIDIndex = reader.GetOrdinal("SiteID");
			if (!reader.IsDBNull(SiteIDIndex))
				value.SiteID = reader.GetInt32(SiteIDIndex);
			// DivisionID alone is read with GetInt16, so the column must arrive as a 16-bit
			// integer. A stored 7 yields 7, but a 32-bit column here would make the getter fail.
			int DivisionIDIndex = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(DivisionIDIndex))
				value.DivisionID = reader.GetInt16(DivisionIDIndex);
			int ProductIDIndex = reader.GetOrdinal("ProductID");
			if (!reader.IsDBNull(ProductIDIndex))
				value.ProductID = reader.GetInt32(ProductIDIndex);
			int GradeIDIndex = reader.GetOrdinal("GradeID");
			if (!reader.IsDBNull(GradeIDIndex))
				value.GradeID = reader.GetInt32(GradeIDIndex);
			int ContractIDIndex = reader.GetOrdinal("ContractID");
			if (!reader.IsDBNull(ContractIDIndex))
				value.ContractID = reader.GetInt32(ContractIDIndex);
			int TypeIndex = reader.GetOrdinal("Type");
			if (!reader.IsDBNull(TypeIndex))
				value.Type = reader.GetString(TypeIndex);
			int SelectionCriteriaIndex = reader.GetOrdinal("SelectionCriteria");
			if (!reader.IsDBNull(SelectionCriteriaIndex))
				value.SelectionCriteria = reader.GetString(SelectionCriteriaIndex);
			int CriteriaTypeIndex = reader.GetOrdinal("CriteriaType");
			if (!reader.IsDBNull(CriteriaTypeIndex))
				value.CriteriaType = reader.GetString(CriteriaTypeIndex);
			int OrderSequencesIndex = reader.GetOrdinal("OrderSequences");
			if (!reader.IsDBNull(OrderSequencesIndex))
				value.OrderSequences = reader.GetInt32(OrderSequencesIndex);
			// The name passed here is PreformedHeaderDesc with a lowercase f, unlike
			// PreFormedHeaderName; the lookup uses it exactly as written.
			int PreformedHeaderDescIndex = reader.GetOrdinal("PreformedHeaderDesc");
			if (!reader.IsDBNull(PreformedHeaderDescIndex))
				value.PreformedHeaderDesc = reader.GetString(PreformedHeaderDescIndex);
			int MethodNameIndex = reader.GetOrdinal("MethodName");
			if (!reader.IsDBNull(MethodNameIndex))
				value.MethodName = reader.GetString(MethodNameIndex);
			int FleetIDIndex = reader .GetOrdinal("FleetID");
			if (!reader.IsDBNull(FleetIDIndex))
				value.FleetID = reader.GetInt32(FleetIDIndex);
			int AssetIDIndex = reader.GetOrdinal("AssetID");
			if (!reader.IsDBNull(AssetIDIndex))
				value.AssetID = reader.GetInt32(AssetIDIndex);
			// Each call returns a new object holding only the non-null columns of the current row.
			return value;
		}
	}
}
