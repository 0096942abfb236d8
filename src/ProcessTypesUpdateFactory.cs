/*
 * Builds the UpdateProcessTypes call that writes a ProcessTypes object's Flag, ProcessTypeId and
 * ProcessTypeName. It also maps the procedure's lowercase parameter names to those property names,
 * so validation errors can be reported per property. Unlike the insert factory, it has no
 * SetNewID, and nothing is read back after execution.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessTypesUpdateFactory : IUpdateFactory<ProcessTypes>, IDbToBusinessEntityNameMapper
    {
        public ProcessTypesUpdateFactory()
        {
        }

        public DbCommand ConstructUpdateCommand(Database db, ProcessTypes processTypes)
        {
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateProcessTypes");
            db.AddInParameter(dbCommand, "flag", DbType.Int32, processTypes.Flag);
            db.AddInParameter(dbCommand, "processTypeId", DbType.Int32, processTypes.ProcessTypeId);
			// A null ProcessTypeName uses the AddInParameter overload without a value instead of
			// passing null.
			if (processTypes.ProcessTypeName == null)
			{
			    db.AddInParameter(dbCommand, "processTypeName", DbType.String);
			}
			else
			{
			    db.AddInParameter(dbCommand, "processTypeName", DbType.String, processTypes.ProcessTypeName);
			}
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			switch (dbParameter) 
			{
				case "flag":
					return "Flag";
				case "processTypeId":
					return "ProcessTypeId";
			    case "processTypeName":
					return "ProcessTypeName";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
    }
}
