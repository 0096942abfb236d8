/*
 * Wraps a caller-supplied XML string as the single String parameter of the
 * ProcessManyControlLimitSetXML procedure. It also maps that parameter's name back to itself
 * unchanged.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ProcessManyControlLimitSetXMLSelectionFactory : ISelectionFactory<string>
    {
        #region ISelectionFactory<string> Members

        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
	        DbCommand cmd = 			
		        db.GetStoredProcCommand("ProcessManyControlLimitSetXML");

	        // The XML goes in as DbType.String exactly as given; nothing here parses or checks it.
	        db.AddInParameter(cmd, "XML", DbType.String, itemXML);
	        return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    // Unlike the other mappers, this one makes the rejected name itself the
                    // exception message.
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
