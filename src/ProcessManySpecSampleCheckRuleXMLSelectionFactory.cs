using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Selection Factory


    /// <summary>
    /// Factory to construct a query to process many records of SpecSampleCheckRule table from XML
    /// </summary>
    /// <remarks>
    /// 
    /// The stored procedure 'ProcessManySpecSampleCheckRuleXML' requires only one parameter:
    /// 
    ///     <param name="XML">XML listing the records to process</param>
    ///     
    /// The name of the all parameters match the name of the properties
    /// 
    /// </remarks>
    internal sealed class ProcessManySpecSampleCheckRuleXMLSelectionFactory : ISelectionFactory<string>,
        IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory<SpecSampleCheckRule> Members

        /// <summary>
        /// Factory method to construct a select command for the SpecSampleCheckRule
        /// </summary>
        /// <param name="db">Instance of the Database</param>
        /// <param name="itemXML">XML listing the XML from which select the data</param>
        /// <returns>Select command</returns>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The whole batch travels as one string parameter. Its XML schema is defined by the
            // procedure, not checked here.
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManySpecSampleCheckRuleXML");

            // DbType.String sends the XML as Unicode text; a null itemXML goes through as given.
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);

            return dbCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the name of a parameter from a database operation to the name of the corresponding property 
        /// on the business entity.
        /// </summary>
        /// <param name="dbParameter">Name of the database parameter</param>
        /// <returns>Name of the entity property</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "XML", compared case-sensitively, maps to a property.
            if (dbParameter == "XML")
            {
                return "XML";
            }
            // Unlike the other mappers, this throws with the parameter name as the exception
            // message and no resource text.
            throw new ArgumentException(dbParameter);
        }

        #endregion

        #endregion
    }
}
