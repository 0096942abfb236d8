/*
 * Builds the search stored-procedure command from a GetSpecTestItemCheckRuleDetailSearchIdentity
 * and maps each parameter name to the identity's property name. ConstructSelectCommand adds
 * sixteen input parameters, one per identity property, in the same order as the identity's
 * constructor. The rows the command returns are read by
 * GetSpecTestItemCheckRuleDetailSearchFactory. The mapper has a case for exactly those sixteen
 * names.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetSpecTestItemCheckRuleDetailSearchSelectionFactory : ISelectionFactory<GetSpecTestItemCheckRuleDetailSearchIdentity>,
																	  IDbToBusinessEntityNameMapper
	{
		#region Public Methods
		
		public DbCommand ConstructSelectCommand(Database db, GetSpecTestItemCheckRuleDetailSearchIdentity domainObject)
		{
			// Every property is passed as given, with no null branch. Unlike the insert factory,
			// an unset criterion is handed to AddInParameter as a null value rather than through
			// the overload that takes no value.
			DbCommand dbCommand = db.GetStoredProcCommand("GetSpecTestItemCheckRuleDetailSearch");
			db.AddInParameter(dbCommand, "specTestItemCheckRuleDetailID", DbType.Int32, domainObject.SpecTestItemCheckRuleDetailID);
			db.AddInParameter(dbCommand, "specTestItemCheckRuleID", DbType.Int32, domainObject.SpecTestItemCheckRuleID);
			db.AddInParameter(dbCommand, "specID", DbType.Int32, domainObject.SpecID);
			// Int16 here matches the short? DisplayOrder property and the GetInt16 read in the
			// search row factory.
			db.AddInParameter(dbCommand, "displayOrder", DbType.Int16, domainObject.DisplayOrder);
			db.AddInParameter(dbCommand, "operatorBitwise", DbType.String, domainObject.OperatorBitwise);
			db.AddInParameter(dbCommand, "source", DbType.String, domainObject.Source);
			db.AddInParameter(dbCommand, "fieldName", DbType.String, domainObject.FieldName);
			db.AddInParameter(dbCommand, "operator", DbType.String, domainObject.Operator);
			db.AddInParameter(dbCommand, "operand", DbType.String, domainObject.Operand);
			db.AddInParameter(dbCommand, "condition", DbType.String, domainObject.Condition);
			db.AddInParameter(dbCommand, "equation", DbType.String, domainObject.Equation);
			db.AddInParameter(dbCommand, "comment", DbType.String, domainObject.Comment);
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			// Paging and sort values are passed to the procedure without any validation here.
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Parameter names are camelCase and property names are PascalCase. Matching is
			// case-sensitive, so a name such as SpecID falls to the default case and throws.
			switch (dbParameter)
			{
				case "specTestItemCheckRuleDetailID": 
					return "SpecTestItemCheckRuleDetailID";

				case "specTestItemCheckRuleID": 
					return "SpecTestItemCheckRuleID";

				case "specID": 
					return "SpecID";

				case "displayOrder": 
					return "DisplayOrder";

				case "operatorBitwise": 
					return "OperatorBitwise";

				case "source": 
					return "Source";

				case "fieldName": 
					return "FieldName";

				case "operator": 
					return "Operator";

				case "operand": 
					return "Operand";

				case "condition": 
					return "Condition";

				case "equation": 
					return "Equation";

				case "comment": 
					return "Comment";

				case "flags": 
					return "Flags";

				case "currentPage": 
					return "CurrentPage";

				case "pageSize": 
					return "PageSize";

				case "sortBy": 
					return "SortBy";

				default:
					throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture,
								GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
	}
}	
