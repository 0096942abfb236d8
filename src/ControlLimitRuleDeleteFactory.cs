/*
 * Builds the stored-procedure command that deletes one control limit rule by its 64-bit key. It
 * also maps the parameter name a database error reports back to an entity property name, which the
 * repository's error handling uses when it raises validation exceptions.
 */
#region Using references
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	 /// <summary>
	/// ControlLimitRuleDeleteFactory
	/// </summary>
	internal sealed class ControlLimitRuleDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
	{
	#region Constructors
		/// <summary>
		/// ControlLimitRuleDeleteFactory
		/// </summary>
		public ControlLimitRuleDeleteFactory() { }
		#endregion

		#region IDeleteFactory Members
		/// <summary>
		/// ConstructDeleteCommand
		/// </summary>
		public DbCommand ConstructDeleteCommand(Database db, Int64 ControlLimitRuleID)
		{
			// The key is the only parameter. Its name is capitalised here, unlike the lower-camel
			// names in the insert and update factories.
			DbCommand command = db.GetStoredProcCommand("DeleteControlLimitRule");
					db.AddInParameter(command, "ControlLimitRuleID", DbType.Int64, ControlLimitRuleID);
			return command;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members
		/// <summary>
		/// MapDbParameterToBusinessEntityProperty
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// String switch cases are case-sensitive, so this case must match the parameter name
			// added above character for character. Any other name throws an ArgumentException
			// whose ParamName is the unknown name.
			switch (dbParameter)
			{
				case "ControlLimitRuleID":
					return "ControlLimitRuleID";
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
	}
}
