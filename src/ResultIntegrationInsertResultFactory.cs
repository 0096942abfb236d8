using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements IDeleteFactory only so the repository's delete path can run it; the command
    /// inserts rather than deletes.
    /// </summary>
    internal sealed class ResultIntegrationInsertResultFactory : IDeleteFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        ///   <para>The <see cref="ConstructDeleteCommand" /> method creates a new DbCommand instance 
        ///   which can be used to insert result XML into the integration results.</para>
        /// </summary>
        /// <param name="db">Database object that can create DbCommand objects.</param>
        /// <param name="xml">Result XML to insert.</param>
        /// <returns>A DbCommand that can be used to INSERT the result XML into the integration results.</returns>
        public DbCommand ConstructDeleteCommand(Database db, string xml)
        {
            // Call appropriate stored procedure command creation method from the database object per the command-type (INSERT, UPDATE, DELETE) and 
            // appropriate stored procedure name
            DbCommand dbCommand = db.GetStoredProcCommand("InsertResultXMLIntoIntegartionResult");

            // Set value for each input parameter as per the respective data types from a domain object instance.
            db.AddInParameter(dbCommand, "XML", DbType.String, xml);

            // The XML is passed unparsed as one string to InsertResultXMLIntoIntegartionResult,
            // whose name must stay spelled as the database has it.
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
                // The switch is case-sensitive: only the bound "XML" maps.
                case "XML":
                    return "XML";

                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
