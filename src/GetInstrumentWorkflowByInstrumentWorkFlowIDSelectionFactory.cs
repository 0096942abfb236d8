namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Builds the command that looks up one instrument workflow by its ID.
    /// </summary>
    internal sealed class GetInstrumentWorkflowByInstrumentWorkFlowIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
       #region ISelectionFactory<int> Implementation
       /// <summary>
        /// Constructs the select command.
       /// </summary>
       /// <param name="db">The db.</param>
       /// <param name="instrumentWorkFlowID">The instrumentWorkFlowID.</param>
       /// <returns>
       /// The DbCommand
       /// </returns>
        public DbCommand ConstructSelectCommand(Database db, int instrumentWorkFlowID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetInstrumentWorkflowByInstrumentWorkFlowID");
            // The parameter name keeps the procedure's capital F, "instrumentWorkFlowID", and
            // binding depends on that exact name.
            db.AddInParameter(cmd, "instrumentWorkFlowID", DbType.Int32, instrumentWorkFlowID);
            
            return cmd;
        }
        #endregion

       #region IDbToBusinessEntityNameMapper Implementation
        /// <summary>
        /// Maps the DB parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>
        /// The business entity's property name
        /// </returns>
        /// <exception cref="System.ArgumentException">Thrown when you do not have a corresponding business entity property for the given database parameter</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
           // The name is returned unchanged, so a validation error names the camel-case parameter.
           switch (dbParameter)
           {
              case "instrumentWorkFlowID":
                  return "instrumentWorkFlowID";
                  
              default:
                 throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
           }
        }
        #endregion
    }
}
