using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Construct selection command for GetResultForWeighing StoredProcedure.
    /// </summary>
    /// <remarks>
    /// Entity Code Generation Rules:
    /// - Operation Name should decide the command text
    /// - If any optional parameters are present, construct different selects based on the presence of these params.
    /// - Name of the database parameters should match the name of the stored procedure parameters.  No exception.
    /// </remarks>
    internal sealed class GetResultForWeighingSelectionFactory : ISelectionFactory<GetResultForWeighingIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        ///   <para>The <see cref="ConstructSelectCommand" /> method creates a new DbCommand instance 
        ///   which can be used to select the data with respect to GetResultForWeighing.</para>
		/// </summary>
        /// <param name="db">Database object that can create DbCommand objects.</param>
        /// <param name="domainObject">GetResultForWeighingIdentity containing filter criteria, i.e. sample and element XML.</param>
        /// <returns>A DbCommand that can be used to SELECT data with respect to GetResultForWeighing.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetResultForWeighingIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetResultForWeighing");
            
            // Set value for each input parameter as per the respective data types from a domain object instance.
            db.AddInParameter(dbCommand, "sampleXML", DbType.String, domainObject.SampleXML);
            // The parameter is named elementXML while the identity property is ElementSymbolXML;
            // the procedure name governs, so this line must keep the database name.
            db.AddInParameter(dbCommand, "elementXML", DbType.String, domainObject.ElementSymbolXML);
            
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
                case "sampleXML":
                    return "SampleXML";
                case "elementXML":
                    // Maps to "ElementXML", which is not the identity's property name
                    // ElementSymbolXML.
                    return "ElementXML";

                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
