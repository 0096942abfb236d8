namespace BraveNor.LIMS.DAL.DataAccess
{   
	using System;
    using System.Data.Common;
	using System.Globalization;
	using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// NOTE: This class does not need to be MODIFIED.
    /// </summary>
	internal sealed class GetAllFromJobWorkflowStageSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
        /// <summary>
        /// The identity carries no values and is ignored; the procedure takes no parameters.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {   
            return db.GetStoredProcCommand("GetAllFromJobWorkflowStage");
        }
        
        /// <summary>
        /// Constructs the name of the business entity property that a database parameter maps.
        /// 
        /// Uses a switch statement instead of reflection for performance.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameters exist, so every name is rejected. Any validation error from this
            // procedure becomes an ArgumentException.
            switch (dbParameter)
            {
                default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
	}
}
