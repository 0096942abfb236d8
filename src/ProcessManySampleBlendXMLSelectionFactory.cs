using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory for constructing select <see cref="System.Data.SqlClient.SqlCommand"/> instances.
    /// </summary>
    internal sealed class ProcessManySampleBlendXMLSelectionFactory : ISelectionFactory<String>
    {
        #region ISelectionFactory<T> implementation

        /// <summary>
        /// Constructs a select <see cref="System.Data.Common.DbCommand"/> instance.
        /// </summary>
        /// <param name="db">The <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Database"/> instance to be 
        /// used in constructing the command.</param>
        /// <param name="itemXML">XML containing the identity of the <see cref="SampleBlend"/> instance.</param>
        /// <returns>The constructed <see cref="System.Data.Common.DbCommand"/> instance.</returns>
        public DbCommand ConstructSelectCommand(Database db, String itemXML)
        {

            // The whole XML document is passed as one DbType.String parameter named XML. The
            // returned rows are mapped by ProcessManySampleBlendXMLFactory.
            const String SP_NAME = "ProcessManySampleBlendXML"; 

            const String XML_NAME = "XML"; 

            // Get the stored procedure command. 

            var command = db.GetStoredProcCommand(SP_NAME);

            // Add parameters. 

            db.AddInParameter(command, XML_NAME, DbType.String, itemXML);

            return command;
        }

        /// <summary>
        /// Maps a database parameter to a property in the <see cref="SampleBlend"/> class.
        /// </summary>
        /// <param name="dbParameter">The database parameter to map.</param>
        /// <remarks>The method raises an <see cref="System.ArgumentException"/> Exception if it encounters an
        /// invalid database parameter.</remarks>
        /// <returns>The mapping result.</returns>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // XML is the only parameter name this mapper knows. Any other name throws
            // ArgumentException, with the name itself as the message.
            if (dbParameter == "XML")
            {
                return "XML";   
            }
            else
            {
                throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
