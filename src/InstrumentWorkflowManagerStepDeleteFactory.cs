/*
 * Builds the DeleteInstrumentWorkflowManagerStep stored-procedure command for one step identifier
 * and maps its single parameter name for error reporting.
 */
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    internal sealed class InstrumentWorkflowManagerStepDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper {
        public InstrumentWorkflowManagerStepDeleteFactory() {
        }
        public DbCommand ConstructDeleteCommand(Database db, int instrumentWorkflowManagerStepID) {
            DbCommand command = db.GetStoredProcCommand("DeleteInstrumentWorkflowManagerStep");
            // The identifier is the command's only parameter and is sent as Int32.
            db.AddInParameter(command, "instrumentWorkflowManagerStepID", DbType.Int32, instrumentWorkflowManagerStepID);
            return command;
        }
        /// <summary>
        /// Returns instrumentWorkflowManagerStepID unchanged for that one name; any other name
        /// throws ArgumentException built from the InvalidParameterName resource.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            string businessEntityProperty = null;
            switch (dbParameter)
            {
                case "instrumentWorkflowManagerStepID":
                    businessEntityProperty = "instrumentWorkflowManagerStepID";
                    break;
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
            return businessEntityProperty;
        }
    }
}
