/*
 * Builds the GetManySampleIDFromBarcodeXML command as a selection, sending the caller's string as
 * the "XML" input parameter, and maps the name "xml" to "XML". The command matches the one built
 * by GetManySampleIDFromBarcodeXMLFactory.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetManySampleIDFromBarcodeXMLSelectionFactory

	internal class GetManySampleIDFromBarcodeXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		#region Methods

		#region ISelectionFactory<string> Members
        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, string xml)
        {
            System.Data.Common.DbCommand dbCommand =
                    db.GetStoredProcCommand("GetManySampleIDFromBarcodeXML");

            // DbType.String sends the XML as text; its form is not checked before the procedure
            // runs.
            db.AddInParameter(dbCommand, "XML", System.Data.DbType.String, xml);

            return dbCommand;
        }
		#endregion
        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Exact, case-sensitive comparison: only "xml" is mapped, and any other name throws an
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
        #endregion
	}
	#endregion // GetManySampleIDFromBarcodeXMLSelectionFactory
}
