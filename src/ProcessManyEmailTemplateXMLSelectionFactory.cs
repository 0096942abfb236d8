using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides functionality to create an <see cref="DbCommand">DbCommand</see> 
    /// that can be used to call the ProcessManyEmailTemplateXML Stored Procedure
    /// which in turn returns an IDataReader from which the values of the
    /// processed email templates can be read.
    /// </summary>
    internal sealed class ProcessManyEmailTemplateXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        /// <summary>
        /// Wraps the ProcessManyEmailTemplateXML procedure. The whole XML string goes in as one
        /// String parameter named "XML", so its parameter name must match the one the mapper knows.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("ProcessManyEmailTemplateXML");
            db.AddInParameter(selectCommand, "XML", System.Data.DbType.String, itemXML);
            return selectCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Used when validation errors are reported. "XML" maps to itself, and any other name
        /// throws ArgumentException carrying that name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    throw new ArgumentException(dbParameter);
            }

            
        }
        #endregion
    }

}
