namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Provides a selection factory implementation for GetAllFromJobWorkflowNodeCostItem.
    /// </summary>
    internal sealed class GetAllFromJobWorkflowNodeCostItemSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Externally Callable Constructors

        /// <summary>
        /// Creates a new GetAllFromJobWorkflowNodeCostItemSelectionFactory instance.
        /// </summary>
        public GetAllFromJobWorkflowNodeCostItemSelectionFactory()
   {
   }

        #endregion
    
        #region ISelectionFactory<NullableIdentity> Members

        /// <summary>
        /// Constructs the select command for GetAllFromJobWorkflowNodeCostItem.
        /// </summary>
        /// <param name="db">
        /// DB object to use when creating DbCommand (determines database type and stored proc naming).
        /// </param>
        /// <returns>
        /// DbCommand to select a one or more rows for the specified GetAllFromJobWorkflowNodeCostItem.
        /// </returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
    {
      // The procedure takes no parameters, so the identity argument is ignored.
      string spName = "GetAllFromJobWorkflowNodeCostItem";
    
      return db.GetStoredProcCommand(spName);
    }

    #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the DB parameter name to a JobWorkflowNodeCostItem business entity property name.
        /// </summary>
        /// <returns>
        /// The business entity property name associated with the parameter.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// A matching business entity property name does not exist for the given DB parameter name.
        /// </exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // With no parameters there is nothing to map, so every name is rejected.
      throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
    }

        #endregion
    }
}
