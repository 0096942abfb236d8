/*
 * Holds the criteria for a check rule detail search, together with paging and sort settings. It is
 * the argument that GetSpecTestItemCheckRuleDetailSearchSelectionFactory turns into
 * stored-procedure parameters, one per property. Every numeric criterion is nullable, so a caller
 * can leave any of them unset.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetSpecTestItemCheckRuleDetailSearchIdentity
	{
		/// <summary>
		/// The operator argument is named _operator because operator is a C# keyword, and its value
		/// is stored in Operator. Values are copied straight into the properties with no checks, so
		/// nulls and zero or negative paging values pass through unchanged.
		/// </summary>
		public GetSpecTestItemCheckRuleDetailSearchIdentity(int? specTestItemCheckRuleDetailID, int? specTestItemCheckRuleID, int? specID, short? displayOrder, string operatorBitwise, string source, string fieldName, string _operator, string operand, string condition, string equation, string comment, int? flags, int? currentPage, int? pageSize, string sortBy)
		{
			this.SpecTestItemCheckRuleDetailID=specTestItemCheckRuleDetailID;
			this.SpecTestItemCheckRuleID=specTestItemCheckRuleID;
			this.SpecID=specID;
			this.DisplayOrder=displayOrder;
			this.OperatorBitwise=operatorBitwise;
			this.Source=source;
			this.FieldName=fieldName;
			this.Operator=_operator;
			this.Operand=operand;
			this.Condition=condition;
			this.Equation=equation;
			this.Comment=comment;
			this.Flags=flags;
			this.CurrentPage=currentPage;
			this.PageSize=pageSize;
			this.SortBy=sortBy;
		}

		public int? SpecTestItemCheckRuleDetailID
		{
			get;
			set;
		}
		public int? SpecTestItemCheckRuleID
		{
			get;
			set;
		}
		public int? SpecID
		{
			get;
			set;
		}
		public short? DisplayOrder
		{
			get;
			set;
		}
		public string OperatorBitwise
		{
			get;
			set;
		}
		public string Source
		{
			get;
			set;
		}
		public string FieldName
		{
			get;
			set;
		}
		public string Operator
		{
			get;
			set;
		}
		public string Operand
		{
			get;
			set;
		}
		public string Condition
		{
			get;
			set;
		}
		public string Equation
		{
			get;
			set;
		}
		public string Comment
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
