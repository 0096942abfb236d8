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
    /// Factory to create the command to retrieve a collection of InsertManyBatchObjects 
    /// for a given string
    /// </summary>
    internal sealed class InsertManyBatchObjectsSelectionFactory : ISelectionFactory<String>, IDbToBusinessEntityNameMapper
    {

        /// <summary>
        /// Constructs the selection command for the stored procedure named InsertManyBatchObjects
        /// </summary>
        /// <param name="db">The Database</param>
        /// <param name="resultsXML">resultsXML</param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, String resultsXML)
        {
            // The whole result set is passed as one string; its layout is set by the
            // InsertManyBatchObjects procedure, not checked here. A null string is handed to the
            // procedure as is.
            DbCommand cmd = db.GetStoredProcCommand("InsertManyBatchObjects");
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

            // Only "XML" is recognised; the comparison is exact and case-sensitive, so "xml" or
            // "@XML" fall through to the exception.
            if (dbParameter == "XML")
            {
                propertyName = "XML";
            }
            else
            {
                // The message carries just the raw parameter name, unlike factories that format it
                // through GenericResources.
                throw new ArgumentException(dbParameter);
            }

            return propertyName;
        }

    }

}
