using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using GenericResources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory to create the command to retrieve a collection of ProcessManyBatchObjectsXML 
    /// for a given string
    /// </summary>
    internal sealed class ProcessManyBatchObjectsXMLSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {

        /// <summary>
        /// Constructs the selection command for the stored procedure named ProcessManyBatchObjectsXML
        /// </summary>
        /// <param name="db">The Database</param>
        /// <param name="resultsXML">resultsXML</param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, String resultsXML)
        {
            // The XML document is passed as one string parameter; its content is interpreted only
            // by the procedure.
            DbCommand cmd = db.GetStoredProcCommand("ProcessManyBatchObjectsXML");
            // A null string is passed through unchanged, with no check here.
            db.AddInParameter(cmd, "XML", DbType.String, resultsXML);       
                     
            return cmd;
        }


        /// <summary>
        /// Maps DB Parameter names to header properties in the BEO classes.
        /// For example, if you use the procedure param '@batchID', you should return 'BatchId' here
        /// if you wish to take advantage of the default behaviour of the 
        /// DatabaseConstructSelectionCommandStrategy, which will map '@batchId' to BatchId in an 
        /// instance of the target BEO class
        /// </summary>
        /// <param name="dbParameter">The name of the Db Parameter</param>
        /// <returns>The name of the BEO property the parameter relates to</returns>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            String propertyName = String.Empty;

            // Only the exact, case-sensitive name "XML" is accepted.
            if (dbParameter == "XML")
            {
                propertyName = "XML";
            }
            else
            {
                // Unknown names throw with just the raw name as the message, not a
                // GenericResources text.
                throw new ArgumentException(dbParameter);
            }

            return propertyName;
        }

    }

}
