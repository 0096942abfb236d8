using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// <para>Constructs the MasterConfigItem database commands for Custom actions. </para>
    /// </summary>
    internal sealed class ProcessManyMasterConfigItemXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region Command Construction

        /// <summary>
        /// <para>Constructs a command for Selecting the given data, 
        /// such that it can be passed to the DbManager for execution. </para>
        /// </summary>
        /// <param name="db"><para>The database instance to use when constructing the command.</para></param>
        /// <param name="itemXML"><para>The System.String to select.</para></param>
        /// <returns><para>The constructed command.</para></returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The whole batch goes to the procedure as one string parameter; the XML is not
            // checked or parsed here.
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyMasterConfigItemXML");
            
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
            
            return dbCommand;
        }

        #endregion Command Construction

        #region Mapping

        /// <summary>
        /// <para>Mapping function - converts a database parameter name into
        /// a business entity property name.</para>
        /// </summary>
        /// <param name="dbParameter"><para>The name of the database parameter.</para></param>
        /// <returns><para>The name of the BusinessEntity property.</para></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the name "XML" is known, and it maps to a property of the same name.
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
            }

            // Unlike the other mappers, the exception carries only the bad name, with no formatted
            // message.
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
