/*
 * Creates the DeleteProcessTypes command that removes one process type by id, passed as the
 * processTypeId input parameter. The mapper translates only that exact name, so an error message
 * prefixed with any other name makes it throw an ArgumentException whose message is that name.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessTypesDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public ProcessTypesDeleteFactory()
        {
        }

        public DbCommand ConstructDeleteCommand(Database db, int processTypeId)
        {
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteProcessTypes");
            db.AddInParameter(dbCommand, "processTypeId", DbType.Int32, processTypeId);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			switch (dbParameter) 
			{
                case "processTypeId":
					return "processTypeId";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
    }
}
