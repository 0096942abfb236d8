/*
 * Builds a command that runs the InsertSampleMillXML procedure with the caller's XML text as its
 * only input, named "XML". The command is built through the IDeleteFactory member
 * ConstructDeleteCommand, although the procedure it names is an insert. The mapper recognises only
 * the lowercase "xml".
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region SampleMillInsertXMLFactory

	internal sealed class SampleMillInsertXMLFactory : IDeleteFactory<string>, IDbToBusinessEntityNameMapper
	{
        #region IDeleteFactory<string> Members
        public System.Data.Common.DbCommand ConstructDeleteCommand(Database db, string xml)
        {
            System.Data.Common.DbCommand dbCommand =
                    db.GetStoredProcCommand("InsertSampleMillXML");

            // The XML is sent as a String parameter without parsing, so its content and form are
            // checked only by the procedure.
            db.AddInParameter(dbCommand, "XML", System.Data.DbType.String, xml);

            return dbCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Case-sensitive: only "xml" maps to "XML", and any other name throws an
            // ArgumentException whose message is that name.
            if (dbParameter == "xml")
            {
                return "XML";
            }
            else
            {
                // Not supported.
                throw new System.ArgumentException(dbParameter);
            }
        }

        #endregion
    }
	#endregion // SampleMillInsertXMLFactory
}
