/*
 * Builds the InsertLimitCode command from a LimitCode and, once it has run, copies the ID the
 * database assigned back into the same object. ConstructInsertCommand registers limitCodeID as an
 * output parameter and SetNewID reads it, so SetNewID is only meaningful on a command that has
 * already been executed. The mapper covers only the two input parameters.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class LimitCodeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<LimitCode>
	{

		#region Constructor

		public LimitCodeInsertFactory()
		{
		}

		#endregion

		public DbCommand ConstructInsertCommand(Database db, LimitCode limitCode)
		{
			DbCommand command = db.GetStoredProcCommand("InsertLimitCode");
			// A null Code is added through the overload that takes no value, instead of passing
			// null as the value.
			if (limitCode.Code == null)
			{
				db.AddInParameter(command, "code", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(command, "code", System.Data.DbType.String, limitCode.Code);
			}
			db.AddInParameter(command, "decimalValue", System.Data.DbType.Decimal, limitCode.DecimalValue);
			db.AddOutParameter(command, "limitCodeID", System.Data.DbType.Int32, limitCode.LimitCodeID);
			return command;
		}
		public void SetNewID(Database db, DbCommand command, LimitCode limitCode)
		{
			// The cast expects a boxed int, so if the procedure leaves the output NULL, the cast
			// throws InvalidCastException.
			int identifier = (int)db.GetParameterValue(command, "limitCodeID");
			limitCode.LimitCodeID = identifier;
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
				default:
					throw new ArgumentException(dbParameter);
			}
		}
		#endregion
	}
}
