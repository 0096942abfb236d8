using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// To delete result objects for the element ids given as XML.
    /// </summary>
    internal class ResultDeleteByElementXMLSelectionFactory : IDeleteFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        ///  Creates the command to delete result objects for the element ids given as XML.
        /// </summary>
        /// <param name="db">Database object that can create DbCommand objects.</param>
        /// <param name="xml">XML holding the element ids to delete</param>
        /// <returns>A DbCommand that can be used to Delete data </returns>
        public DbCommand ConstructDeleteCommand(Database db, string xml)
        {           

            // The XML is sent unparsed as one string; its shape is defined only by
            // DeleteResultByElementIDXML.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteResultByElementIDXML");

            // Binding command selection parameters
            db.AddInParameter(dbCommand, "XML", DbType.String, xml);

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
                // The mapper matches the bound parameter "XML"; the switch is case-sensitive.
                case "XML":
                    return "XML";

                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
