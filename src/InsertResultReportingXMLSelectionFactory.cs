/*
 * Builds a command for the InsertResultReportingXML stored procedure, passing the job ID as Int64
 * and the XML text as a string parameter. It also maps the two parameter names to property names.
 * Only command construction happens here, and the caller runs the command.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class InsertResultReportingXMLSelectionFactory : IDeleteFactory<InsertResultReportingXMLIdentity>,
                                                         IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<InsertResultReportingXMLIdentity> Members

        public DbCommand ConstructDeleteCommand(Database db, InsertResultReportingXMLIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertResultReportingXML");
            
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, domainObject.JobID);
            // The XML travels as DbType.String, so it is sent as text and is not parsed or checked
            // here.
            db.AddInParameter(dbCommand, "XML", DbType.String, domainObject.Xml);

            return dbCommand;
        }

        #endregion

        #region IDBToBusinessEntityNameMapper Members

        /// <summary>
        /// The switch compares case-sensitively; the "XML" parameter added above is its only case.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Returns "JobID" for jobID and returns "XML" unchanged. Any other name throws
            // ArgumentException carrying that name.
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                case "jobID":
                    return "JobID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
