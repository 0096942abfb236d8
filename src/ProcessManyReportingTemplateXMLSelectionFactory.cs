/*
 * Builds the command that runs the ProcessManyReportingTemplateXML stored procedure with one XML
 * string as its only input, and maps that single parameter name.
 * ProcessManyReportingTemplateXMLFactory reads the rows the procedure returns.
 */
#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    ///-------------------------------------------------------------------------------------------------
    /// Class:			ProcessManyReportingTemplateXMLSelectionFactory
    /// Description:	Used for selecting ReportingTemplate by parameter(s)
    ///                 Maps the stored procedure ProcessManyReportingTemplateXML
    ///-------------------------------------------------------------------------------------------------

    #region ProcessManyReportingTemplateXMLSelectionFactory

    internal sealed class ProcessManyReportingTemplateXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// itemXML is passed through as a string with no check, including for null.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand cmd = db.GetStoredProcCommand("ProcessManyReportingTemplateXML");

            db.AddInParameter(cmd, "XML", DbType.String, itemXML);

            return cmd;
        }

        /// <summary>
        /// Only the exact name XML is accepted. Anything else throws ArgumentException through its
        /// one-argument constructor, so the rejected name becomes the message rather than
        /// ParamName.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "XML")
            {
                return "XML";
            }
            else
            {
                throw new ArgumentException(dbParameter);
            }
        }

        #region Constructors

        public ProcessManyReportingTemplateXMLSelectionFactory()
        {
        }

        #endregion

    }

    #endregion
}
