using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    /// <summary>
    /// Selects all steps. The procedure has no parameters, so there is nothing to map back.
    /// </summary>
    internal sealed class GetAllFromInstrumentWorkflowManagerStepSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper {
        public GetAllFromInstrumentWorkflowManagerStepSelectionFactory() {
        }
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity) {
            return db.GetStoredProcCommand("GetAllFromInstrumentWorkflowManagerStep");
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            // Always throws, because this command has no parameters a validation error could name.
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
