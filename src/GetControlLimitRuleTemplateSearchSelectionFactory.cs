/*
 * Builds the GetControlLimitRuleTemplateSearch stored-procedure command from a search identity. It
 * holds filter values for template rules plus paging and sort settings, and each becomes one input
 * parameter. The mapper translates those same twelve parameter names into property names, so a
 * validation error from the search can name the property.
 */
#region Using references
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	 /// <summary>
	/// GetControlLimitRuleTemplateSearchSelectionFactory
	/// </summary>
	internal sealed class GetControlLimitRuleTemplateSearchSelectionFactory : ISelectionFactory<GetControlLimitRuleTemplateSearchIdentity>, IDbToBusinessEntityNameMapper
	{
	#region Constructors
		/// <summary>
		/// GetControlLimitRuleTemplateSearchSelectionFactory
		/// </summary>
		public GetControlLimitRuleTemplateSearchSelectionFactory() { }
		#endregion

		#region ISelectionFactory Members
		/// <summary>
		/// ConstructSelectCommand
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetControlLimitRuleTemplateSearchIdentity domainObject)
		{
			// Unlike the insert and update factories, there is no HasValue or null branching here.
			// Every identity property is passed straight in as the value it holds.
			DbCommand command = db.GetStoredProcCommand("GetControlLimitRuleTemplateSearch");
								// Each parameter type must fit the identity property. For example,
								// evaluartionOrder goes in as a 16-bit value and the two template
								// keys as 64-bit values.
								db.AddInParameter(command, "controlLimitRuleTemplateID", DbType.Int64, domainObject.ControlLimitRuleTemplateID);
								db.AddInParameter(command, "controlLimitTemplateID", DbType.Int64, domainObject.ControlLimitTemplateID);
								db.AddInParameter(command, "evaluartionOrder", DbType.Int16, domainObject.EvaluartionOrder);
								db.AddInParameter(command, "sQCLimitTypeID", DbType.Int32, domainObject.SQCLimitTypeID);
								db.AddInParameter(command, "operator", DbType.String, domainObject.Operator);
								db.AddInParameter(command, "value1", DbType.String, domainObject.Value1);
								db.AddInParameter(command, "value2", DbType.String, domainObject.Value2);
								db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
								db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
								// The paging values and sort key are handed to the procedure
								// unchanged. How the procedure pages and orders the results is
								// decided there.
								db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
								db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
								db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

			return command;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members
		/// <summary>
		/// MapDbParameterToBusinessEntityProperty
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Covers all twelve parameters, including the paging ones. This lets a validation
			// error on currentPage map to "CurrentPage", for instance.
			switch (dbParameter)
			{
						case "controlLimitRuleTemplateID":
							return "ControlLimitRuleTemplateID";
						case "controlLimitTemplateID":
							return "ControlLimitTemplateID";
						case "evaluartionOrder":
							return "EvaluartionOrder";
						case "sQCLimitTypeID":
							return "SQCLimitTypeID";
						case "operator":
							return "Operator";
						case "value1":
							return "Value1";
						case "value2":
							return "Value2";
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
				// Any unlisted name throws an ArgumentException, so a newly added parameter needs
				// a matching case.
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
	}
}
