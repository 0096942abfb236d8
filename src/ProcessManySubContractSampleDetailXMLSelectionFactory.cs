/*
 * Builds the command for the batch XML stored procedure, passing the whole XML document as one
 * string input named XML. The same name is the only one the error mapper accepts.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    
    internal sealed class ProcessManySubContractSampleDetailXMLSelectionFactory : ISelectionFactory<String>,IDbToBusinessEntityNameMapper
    {
        #region Constructors
        #endregion

        #region Public Methods

        public DbCommand ConstructSelectCommand(Database db, String itemXML)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManySubContractSampleDetailXML");
            
            // The XML text is bound as a single DbType.String value; nothing here parses it or
            // checks its shape.
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
            
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";

                // Unlike the other mappers, this throws with the raw parameter name as the
                // exception message rather than the shared resource text.
                default: throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
