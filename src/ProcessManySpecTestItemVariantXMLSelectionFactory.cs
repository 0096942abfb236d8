/*
 * Wraps an XML string as the single XML input of the ProcessManySpecTestItemVariantXML stored
 * procedure, passed as DbType.String. The mapper maps the parameter name 'XML' to itself.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManySpecTestItemVariantXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<string> Members

        public ProcessManySpecTestItemVariantXMLSelectionFactory() { }

		public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand dcmd = db.GetStoredProcCommand("ProcessManySpecTestItemVariantXML");

            //Required fields
            db.AddInParameter(dcmd, "XML", DbType.String, itemXML);

            return dcmd;
        }

        #endregion

        #region IDbToBusinessEntityMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Unlike the other mappers, an unknown name throws an ArgumentException whose message
			// is the name itself, not the InvalidParameterName resource text.
			switch (dbParameter)
			{
				case "XML":
					return "XML";

				default:
					throw new ArgumentException(dbParameter);
			}
        }
		#endregion
    }
}
