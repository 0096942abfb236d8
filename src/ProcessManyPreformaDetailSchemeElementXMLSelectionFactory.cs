/*
 * Builds the command that passes one XML string to ProcessManyPreformaDetailSchemeElementXML. It
 * also maps the single parameter name back for IDbToBusinessEntityNameMapper. The selection input
 * is the raw XML string, and this class neither reads nor checks it.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ProcessManyPreformaDetailSchemeElementXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
        /// <summary>
        /// This builds the command in one statement and returns it without executing. The caller's
        /// XML, whether null or empty, is forwarded unchanged as one String parameter named XML.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
            DbCommand dbCommand = db.GetStoredProcCommand("ProcessManyPreformaDetailSchemeElementXML");
            db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);
            return dbCommand;
		}

        #region IDbToBusinessEntityNameMapper members

        /// <summary>
        /// Map the given parameter name to its corresponding BusinessEntity property name.
        /// </summary>
        /// <param name="dbParameter">The DB parameter name.</param>
        /// <returns>The mapped BusinessEntity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "XML" is recognised, and it maps to itself. The match is case-sensitive, so
            // "xml" reaches the default branch.
            switch (dbParameter)
            {
              
                case "XML":
                    return "XML";              
                default:
                    // An unknown name throws ArgumentException whose message is the rejected name
                    // itself; no resource text is used.
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
	}
}
