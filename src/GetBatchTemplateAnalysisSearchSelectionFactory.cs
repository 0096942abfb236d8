/*
 * Builds the GetBatchTemplateAnalysisSearch stored-procedure command from a search identity and
 * maps that command's parameter names back to identity property names for error reporting. The two
 * methods are independent: ConstructSelectCommand reads the identity's fourteen properties, while
 * the mapper only compares strings.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Selection factory class which will create a DBCommand and will map its parameters with BusinessEntity properties.
	/// </summary>
	internal sealed class GetBatchTemplateAnalysisSearchSelectionFactory : ISelectionFactory<GetBatchTemplateAnalysisSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetBatchTemplateAnalysisSearchSelectionFactory()
		{
		}
		public DbCommand ConstructSelectCommand(Database db, GetBatchTemplateAnalysisSearchIdentity domainObject)
		{
			// The procedure name and each parameter name must match the database procedure, and
			// each parameter is declared as Int64, Int32, Boolean or String to match the identity
			// property's type.
			DbCommand dbCommand = db.GetStoredProcCommand("GetBatchTemplateAnalysisSearch");
			// Unlike the Batch insert factory, nullable values go to AddInParameter as they are,
			// with no separate branch for null.
			db.AddInParameter(dbCommand, "batchTemplateAnalysisID", System.Data.DbType.Int64, domainObject.BatchTemplateAnalysisID);
			db.AddInParameter(dbCommand, "batchID", System.Data.DbType.Int64, domainObject.BatchID);
			db.AddInParameter(dbCommand, "schemeID", System.Data.DbType.Int32, domainObject.SchemeID);
			db.AddInParameter(dbCommand, "standardID", System.Data.DbType.Int32, domainObject.StandardID);
			db.AddInParameter(dbCommand, "position", System.Data.DbType.Int32, domainObject.Position);
			db.AddInParameter(dbCommand, "standardAtBeginning", System.Data.DbType.Boolean, domainObject.StandardAtBeginning);
			db.AddInParameter(dbCommand, "standardAtEnd", System.Data.DbType.Boolean, domainObject.StandardAtEnd);
			db.AddInParameter(dbCommand, "flag", System.Data.DbType.Int32, domainObject.Flag);
			db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", System.Data.DbType.String, domainObject.SortBy);
			db.AddInParameter(dbCommand, "belongsTo", System.Data.DbType.String, domainObject.BelongsTo);
			db.AddInParameter(dbCommand, "recordID", System.Data.DbType.String, domainObject.RecordID);
			return dbCommand;
		}

		/// <summary>
		/// Returns the identity property name for a parameter name, such as "SchemeID" for
		/// "schemeID". Names are compared case-sensitively, and anything not listed throws
		/// ArgumentException carrying the unmatched name.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case ("batchTemplateAnalysisID"):
					return "BatchTemplateAnalysisID";
				case ("batchID"):
					return "BatchID";
				case ("schemeID"):
					return "SchemeID";
				case ("standardID"):
					return "StandardID";
				case ("position"):
					return "Position";
				case ("standardAtBeginning"):
					return "StandardAtBeginning";
				case ("standardAtEnd"):
					return "StandardAtEnd";
				case ("flag"):
					return "Flag";
				case ("active"):
					return "Active";
				case ("currentPage"):
					return "CurrentPage";
				case ("pageSize"):
					return "PageSize";
				case ("sortBy"):
					return "SortBy";
				case ("belongsTo"):
					return "BelongsTo";
				case ("recordID"):
					return "recordID";
			}
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
