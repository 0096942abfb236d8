using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Construct selection command for GetResultsByClientMappingSamples StoredProcedure.
    /// </summary>
    /// <remarks>
    /// Entity Code Generation Rules:
    /// - Operation Name should decide the command text
    /// - If any optional parameters are present, construct different selects based on the presence of these params.
    /// - Name of the database parameters should match the name of the stored procedure parameters.  No exception.
    /// </remarks>
    internal sealed class GetResultsByClientMappingSamplesSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        ///   <para>The <see cref="ConstructSelectCommand" /> method creates a new DbCommand instance 
        ///   which can be used to select the data with respect to GetResultsByClientMappingSamples.</para>
		/// </summary>
        /// <param name="db">Database object that can create DbCommand objects.</param>
        /// <param name="clientID">Client ID used as filter criteria.</param>
        /// <returns>A DbCommand that can be used to SELECT data with respect to GetResultsByClientMappingSamples.</returns>
        public DbCommand ConstructSelectCommand(Database db, int clientID)
        {
            // The parameter name must match the GetResultsByClientMappingSamples parameter
            // exactly; the command is bound by name.
            DbCommand dbCommand = db.GetStoredProcCommand("GetResultsByClientMappingSamples");
            
            // Set value for each input parameter as per the respective data types from a domain object instance.
            db.AddInParameter(dbCommand, "clientID", DbType.Int32, clientID);
            
            return dbCommand;
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The <see cref="MapDbParameterToBusinessEntityProperty" /> method gets the corresponding Business Entity property(s) with respect
        /// to the database parameter.
        /// </summary>
        /// <param name="dbParameter">string parameter.</param>
        /// <returns>string result.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "clientID":
                    // The mapper returns the database name unchanged because the client ID is
                    // passed as a plain int, not as an entity property.
                    return "clientID";

                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
