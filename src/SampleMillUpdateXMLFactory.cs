/*
 * Builds a command that runs the UpdateResultXML procedure with the caller's XML text as its only
 * input, named "XML". The command comes from the IDeleteFactory member ConstructDeleteCommand, and
 * the name mapper recognises only the lowercase "xml".
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region SampleMillUpdateXMLFactory

	internal class SampleMillUpdateXMLFactory : IDeleteFactory<string>, IDbToBusinessEntityNameMapper
	{
        #region IDeleteFactory<string> Members
        public System.Data.Common.DbCommand ConstructDeleteCommand(Database db, string xml)
        {
            System.Data.Common.DbCommand dbCommand =
                    db.GetStoredProcCommand("UpdateResultXML");

            // The XML is sent as a String parameter as given; no parsing or validation takes place
            // before the procedure runs.
            db.AddInParameter(dbCommand, "XML", System.Data.DbType.String, xml);

            return dbCommand;
        }
        #endregion


        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Exact, case-sensitive comparison; every name except "xml" throws an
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
	#endregion // SampleMillUpdateXMLFactory
}
