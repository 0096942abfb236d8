namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Builds the command for the all-workflows procedure, which takes no parameters.
    /// </summary>
    internal sealed class GetAllFromInstrumentWorkflowSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
       #region ISelectionFactory<NullableIdentity> Implementation
       /// <summary>
        /// Constructs the select command which has no INPUT parameter.
       /// </summary>
       /// <param name="db">The db.</param>
       /// <param name="nullableIdentity">The nullableIdentity.</param>
       /// <returns>
       ///   DbCommand
       /// </returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The identity argument is ignored, because the procedure takes no input.
            return db.GetStoredProcCommand("GetAllFromInstrumentWorkflow");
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
           // No parameters exist, so every name throws ArgumentException. A validation error from
           // this procedure therefore surfaces as ArgumentException instead of a repository
           // exception.
           switch (dbParameter)
           {
              
              default:
                 throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
           }
        }
        #endregion
    }
}
