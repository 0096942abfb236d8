/*
 * Builds a command that runs the GetManySampleIDFromBarcodeXML procedure with the caller's XML
 * text as its only input. Two public methods build this same command: ConstructDeleteCommand,
 * which fulfils IDeleteFactory, and ConstructCommand, a plain method. Both add the parameter as
 * "XML" with DbType.String, while the name mapper recognises only the lowercase "xml" and answers
 * with "XML".
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetManySampleIDFromBarcodeXMLFactory

	internal class GetManySampleIDFromBarcodeXMLFactory : IDeleteFactory<string>, IDbToBusinessEntityNameMapper
	{
        #region IDeleteFactory<string> Members
        public System.Data.Common.DbCommand ConstructDeleteCommand(Database db, string xml)
        {
            System.Data.Common.DbCommand dbCommand =
                    db.GetStoredProcCommand("GetManySampleIDFromBarcodeXML");

            // The XML goes in as text and is not parsed or validated here, so a malformed document
            // reaches the procedure unchanged.
            db.AddInParameter(dbCommand, "XML", System.Data.DbType.String, xml);

            return dbCommand;
        }
        #endregion

        #region Command construction

        /// <summary>
        /// Produces the same procedure, parameter name and type as ConstructDeleteCommand. Any
        /// change to one of these must be copied to the other for the two to stay equal.
        /// </summary>
        public System.Data.Common.DbCommand ConstructCommand(Microsoft.Practices.EnterpriseLibrary.Data.
            Database db, string xml)
        {
            System.Data.Common.DbCommand dbCommand =
                    db.GetStoredProcCommand("GetManySampleIDFromBarcodeXML");

            db.AddInParameter(dbCommand, "XML", System.Data.DbType.String, xml);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is case-sensitive, so only "xml" is mapped. Every other name, including
            // "XML", throws an ArgumentException whose message is that name.
            if (dbParameter == "xml")
            {
                return "XML";
            }
            else
            {
                // Not supported.
                throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
	#endregion // GetManySampleIDFromBarcodeXMLFactory
}
