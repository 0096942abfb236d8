namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Provides a selection factory implementation for GetJobWorkflowNodeCostItemByJobWorkflowNodeCostItemID.
    /// </summary>
    internal sealed class GetJobWorkflowNodeCostItemByJobWorkflowNodeCostItemIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Externally Callable Constructors

        /// <summary>
        /// Creates a new GetJobWorkflowNodeCostItemByJobWorkflowNodeCostItemIDSelectionFactory instance.
        /// </summary>
        public GetJobWorkflowNodeCostItemByJobWorkflowNodeCostItemIDSelectionFactory()
   {
   }

        #endregion
    
        #region ISelectionFactory<int> Members

        /// <summary>
        /// Constructs the select command for GetJobWorkflowNodeCostItemByJobWorkflowNodeCostItemID.
        /// </summary>
        /// <param name="db">
        /// DB object to use when creating DbCommand (determines database type and stored proc naming).
        /// </param>
        /// <returns>
        /// DbCommand to select a one or more rows for the specified GetJobWorkflowNodeCostItemByJobWorkflowNodeCostItemID.
        /// </returns>
        public DbCommand ConstructSelectCommand(Database db, int JobWorkflowNodeCostItemID)
    {
      // Looks up a single cost item by its key.
      string spName = "GetJobWorkflowNodeCostItemByJobWorkflowNodeCostItemID";
    
      DbCommand cmd = db.GetStoredProcCommand(spName);
      
      // The parameter name is in Pascal case, unlike the camel-case names in the analysis
      // factories, and the mapper below has to use the same spelling.
      db.AddInParameter(cmd, "JobWorkflowNodeCostItemID", DbType.Int32, JobWorkflowNodeCostItemID);
      return cmd;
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
      switch(dbParameter)
      {
        // Only the key parameter can be named in a validation error from this procedure.
        case "JobWorkflowNodeCostItemID":
          return "JobWorkflowNodeCostItemID";
      }
      
      // Any other name, including null, ends here.
      throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
    }

        #endregion
    }
}
