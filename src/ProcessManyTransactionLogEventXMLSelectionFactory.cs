using System;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class has the definition of the <see cref="ProcessManyTransactionLogEventXMLSelectionFactory"/> type.
    /// </summary>
    internal sealed class ProcessManyTransactionLogEventXMLSelectionFactory :
        ISelectionFactory<string>,
        IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Creates an instance of <see cref="ProcessManyTransactionLogEventXMLSelectionFactory"/> .
        /// </summary>
        public ProcessManyTransactionLogEventXMLSelectionFactory()
        {
        }

        /// <summary>
        /// Constructs the <see cref="DbCommand"/>.
        /// </summary>
        /// <param name="db">Database object.</param>
        /// <param name="itemXML">String input parameter.</param>

        public DbCommand ConstructSelectCommand(
             Database db,
             string itemXML)
        {
            // The whole batch travels as one XML string; its parsing and per-item handling happen
            // inside the procedure.
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyTransactionLogEventXML");
            
            	// Sent as DbType.String, so the procedure receives text; no size is set, so the
            	// provider infers it from the value.
            	db.AddInParameter(
            	    dbCommand,
            	    "XML",
            	    DbType.String,
            	    itemXML);
            
            return dbCommand;
        }

        /// <summary>
        /// Maps a parameter name in the storage to
        /// a property name in the business entity.
        /// </summary>
        /// <param name="dbParameter">Parameter name in the database.</param>
        /// <returns>
        /// Name of the corresponding property 
        /// in the business entity.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    // Unlike the other mappers, this one throws with the raw parameter name as the
                    // message and no formatted resource text.
                    throw new ArgumentException(dbParameter);
            }
        } 

}
}
