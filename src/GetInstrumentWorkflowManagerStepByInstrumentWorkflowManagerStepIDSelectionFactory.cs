/*
 * Builds the command that fetches one InstrumentWorkflowManagerStep by its identifier: the
 * GetInstrumentWorkflowManagerStepByInstrumentWorkflowManagerStepID stored procedure with a single
 * Int32 input parameter.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    internal sealed class GetInstrumentWorkflowManagerStepByInstrumentWorkflowManagerStepIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper {
        public GetInstrumentWorkflowManagerStepByInstrumentWorkflowManagerStepIDSelectionFactory() {
        }
        public DbCommand ConstructSelectCommand(Database db, int instrumentWorkflowManagerStepID) {
            DbCommand command = db.GetStoredProcCommand("GetInstrumentWorkflowManagerStepByInstrumentWorkflowManagerStepID");
            // The parameter name must match the stored procedure's parameter exactly, and it is
            // also the one key that the name mapper below accepts.
            db.AddInParameter(command, "instrumentWorkflowManagerStepID", DbType.Int32, instrumentWorkflowManagerStepID);
            return command;
        }
        /// <summary>
        /// For the one known parameter this returns the name unchanged, in camel case; any other
        /// name throws ArgumentException.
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
