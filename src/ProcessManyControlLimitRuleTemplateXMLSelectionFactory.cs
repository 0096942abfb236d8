/*
 * Builds the ProcessManyControlLimitRuleTemplateXML stored-procedure command, which sends an
 * entire XML document as one string parameter. The mapper knows only that one parameter name.
 */
#region Using references
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// ProcessManyControlLimitRuleTemplateXMLSelectionFactory
    /// </summary>
    internal sealed class ProcessManyControlLimitRuleTemplateXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region Constructors
        /// <summary>
        /// ProcessManyControlLimitRuleTemplateXMLSelectionFactory
        /// </summary>
        public ProcessManyControlLimitRuleTemplateXMLSelectionFactory() { }
        #endregion

        #region ISelectionFactory Members
        /// <summary>
        /// ConstructSelectCommand
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The procedure receives the whole batch in a single call. The XML text is not checked
            // or parsed here.
            DbCommand command = db.GetStoredProcCommand("ProcessManyControlLimitRuleTemplateXML");
            // Typed as DbType.String, so the XML is sent as Unicode text.
            db.AddInParameter(command, "XML", DbType.String, itemXML);

            return command;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// MapDbParameterToBusinessEntityProperty
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // "XML" maps to itself, because the parameter name and the reported property name
                // are identical.
                case "XML":
                    return "XML";
                default:
                    // Unlike the other mappers, this one uses the single-argument constructor. The
                    // unknown name becomes the exception message rather than its ParamName.
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
