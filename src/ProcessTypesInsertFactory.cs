/*
 * Builds the InsertProcessTypes call from a ProcessTypes object. After execution, SetNewID copies
 * the processTypeId parameter's value back onto that same object. The mapper turns the procedure's
 * parameter names into property names for validation errors.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessTypesInsertFactory : IInsertFactory<ProcessTypes>, IDbToBusinessEntityNameMapper
    {
        public ProcessTypesInsertFactory()
        {
        }

        public DbCommand ConstructInsertCommand(Database db, ProcessTypes processTypes)
        {
			DbCommand dbCommand = db.GetStoredProcCommand("InsertProcessTypes");
            db.AddInParameter(dbCommand, "flag", DbType.Int32, processTypes.Flag);
            db.AddInParameter(dbCommand, "processTypeId", DbType.Int32, processTypes.ProcessTypeId);
			// A null name is added through the overload that takes no value, so the parameter
			// exists without a value; otherwise the name text is passed.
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

        public void SetNewID(Database db, DbCommand command, ProcessTypes processTypes)
        {
            // The cast to int throws if the parameter value is DBNull or not a boxed int, so
            // SetNewID works only after the command has run and the parameter holds an integer.
            int processTypeId = ((int)(db.GetParameterValue(command, "processTypeId")));
            processTypes.ProcessTypeId = processTypeId; }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			switch (dbParameter) 
			{
				case "flag":
					return "Flag";
			    case "processTypeName":
					return "ProcessTypeName";
				case "processTypeId":
					return "ProcessTypeId";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
    }
}
