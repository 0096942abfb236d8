/*
 * Builds the stored-procedure command that selects sample preparation rows for one client, and
 * maps its single parameter name for error reporting.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess{internal sealed class GetJobSamplePreparationByClientIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public GetJobSamplePreparationByClientIDSelectionFactory() { }

        public DbCommand ConstructSelectCommand(Database db, int clientID) {
			DbCommand command = db.GetStoredProcCommand("GetJobSamplePreparationByClientID");
            // The client id is sent as a 32-bit input parameter named clientID.
            db.AddInParameter(command, "clientID", DbType.Int32, clientID);
			return command;
		}

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "clientID")
            {
                return "clientID";
            }
            // Any other name throws, with the name itself as the message.
            throw new System.ArgumentException(dbParameter);
        }
    }
}
