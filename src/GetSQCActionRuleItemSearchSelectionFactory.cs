/*
 * Builds the search stored procedure command from a GetSQCActionRuleItemSearchIdentity by adding
 * one input parameter for each of its eleven properties. The reverse mapping turns those same
 * parameter names back into property names, so a database error that names a parameter can be
 * reported against an entity property. The two methods must use identical parameter spellings. A
 * name added to one and not the other either fails the call or cannot be mapped.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// An implementation of ISelectionFactory for SQCActionRuleItem business entities.
	/// </summary>
	internal sealed class GetSQCActionRuleItemSearchSelectionFactory : ISelectionFactory<GetSQCActionRuleItemSearchIdentity>
	{
		/// <summary>
        /// Associates parameters in the supplied DbCommand with an SQCActionRuleItem business entity.
        /// </summary>
        /// <param name="db">A Database object to create the DbCommand.</param>
        /// <param name="domainObject">The business entity containing the property values.</param>
        /// <returns>The constructed DbCommand.</returns>
		public DbCommand ConstructSelectCommand(Database db, GetSQCActionRuleItemSearchIdentity domainObject)
		{
			// The procedure name and the parameter names below must match the database definition
			// exactly.
			DbCommand command = db.GetStoredProcCommand("GetSQCActionRuleItemSearch");
			// Null properties are passed through unchanged as null parameter values. No branching
			// on null is done here, unlike the update factory.
			db.AddInParameter(command, "sQCActionRuleItemID", DbType.Int32, domainObject.SQCActionRuleItemID);
			db.AddInParameter(command, "sQCActionRuleID", DbType.Int32, domainObject.SQCActionRuleID);
			db.AddInParameter(command, "dataPointTypeID", DbType.Int32, domainObject.DataPointTypeID);
			db.AddInParameter(command, "sQCActionID", DbType.Int32, domainObject.SQCActionID);
			db.AddInParameter(command, "expression", DbType.String, domainObject.Expression);
			db.AddInParameter(command, "sequence", DbType.Int32, domainObject.Sequence);
			db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            // Every parameter is added on each call, so the procedure always receives all eleven,
            // including the ones that are null.
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// A case-sensitive string switch. For example, "sQCActionRuleID" maps to
			// "SQCActionRuleID", while "SQCActionRuleID" falls through to the default.
			switch(dbParameter)
			{
				case "sQCActionRuleItemID":
					return "SQCActionRuleItemID";
				case "sQCActionRuleID":
					return "SQCActionRuleID";
				case "dataPointTypeID":
					return "DataPointTypeID";
				case "sQCActionID":
					return "SQCActionID";
				case "expression":
					return "Expression";
				case "sequence":
					return "Sequence";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					// An unknown name throws an ArgumentException, and the name is given as the
					// parameter name.
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
