/*
 * Builds the UpdateLimitCode command with the code, the decimal value and the ID as input
 * parameters. It maps all three parameter names back to LimitCode property names so that a
 * business-rule error can name the property involved.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class LimitCodeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<LimitCode>
	{
		#region Constructor

		public LimitCodeUpdateFactory()
		{
		}

		#endregion


		public DbCommand ConstructUpdateCommand(Database db, LimitCode limitCode)
		{
			DbCommand command = db.GetStoredProcCommand("UpdateLimitCode");
			// A null Code is added through the overload that takes no value, the same rule the
			// insert factory follows.
			if (limitCode.Code == null)
			{
				db.AddInParameter(command, "code", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(command, "code", System.Data.DbType.String, limitCode.Code);
			}
			db.AddInParameter(command, "decimalValue", System.Data.DbType.Decimal, limitCode.DecimalValue);
			// Here limitCodeID is an input taken from the object, whereas the insert factory
			// declares it as an output.
			db.AddInParameter(command, "limitCodeID", System.Data.DbType.Int32, limitCode.LimitCodeID);
			return command;
		}
		#region IDbToBusinessEntityNameMapper Members
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "code":
					return "Code";
				case "decimalValue":
					return "DecimalValue";
				case "limitCodeID":
					return "LimitCodeID";
				default:
					// Any name other than the three parameters above throws, with that name as the
					// message.
					throw new ArgumentException(dbParameter);
			}
		}
		#endregion
	}
}
