namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Builds the delete command for one instrument workflow manager, keyed by its ID.
    /// </summary>
    internal sealed class InstrumentWorkflowManagerDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
       #region IDeleteFactory<int> Implementation
       /// <summary>
        /// Constructs the delete command.
       /// </summary>
       /// <param name="db">The db.</param>
       /// <param name="instrumentWorkflowManagerID">The instrumentWorkflowManagerID.</param>
       /// <returns>
       /// The DbCommand
       /// </returns>
        public DbCommand ConstructDeleteCommand(Database db, int instrumentWorkflowManagerID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteInstrumentWorkflowManager");
            // The ID is the only input, so the procedure alone decides what happens when no row
            // matches it.
            db.AddInParameter(cmd, "instrumentWorkflowManagerID", DbType.Int32, instrumentWorkflowManagerID);
            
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
           // Only the ID parameter can be named in a validation error raised by the delete
           // procedure; any other name throws ArgumentException.
           switch (dbParameter)
           {
              case "instrumentWorkflowManagerID":
                  return "instrumentWorkflowManagerID";
                  
              default:
                 throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
           }
        }
        #endregion
    }
}
