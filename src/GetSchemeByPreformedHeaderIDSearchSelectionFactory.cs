/*
 * Builds the preformed-header scheme search command from a
 * GetSchemeByPreformedHeaderIDSearchIdentity and maps parameter names back to property names. The
 * command gets only two parameters, but the mapper accepts a longer list of names. Any name
 * outside that list throws ArgumentException, with the name given as the parameter name.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Classes

    /// <summary>
    /// Scheme Get SchemeByPreformedHeaderID Search SelectionFactory
    /// </summary>
    internal sealed class GetSchemeByPreformedHeaderIDSearchSelectionFactory : ISelectionFactory<GetSchemeByPreformedHeaderIDSearchIdentity>, IDbToBusinessEntityNameMapper
	{
        #region ISelectionFactory<GetSchemeByPreformedHeaderIDSearchIdentity> Members

		/// <summary>
		/// domainObject must not be null, because both of its properties are read while the
		/// parameters are added.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetSchemeByPreformedHeaderIDSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetSchemeByPreformedHeaderIDSearch");
			// Parameter names here carry an "@" prefix, but the mapper's cases do not, so a name
			// must arrive without the prefix to match a case.
			db.AddInParameter(command, "@preformedHeaderID",  DbType.Int32, domainObject.PreformedHeaderID);
            // Active is passed straight through and may be null when the caller gives no active
            // filter.
            db.AddInParameter(command, "@active",  DbType.Boolean, domainObject.Active);
				
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                                                    // "active" maps to itself in lower case, unlike most
                                                    // names, which are returned with a leading capital,
                                                    // so callers comparing the result to property names
                                                    // get "active" exactly.
                                                    case "active":
                        return "active";

                                        case "digestCode":
                        return "DigestCode";

                                        case "locationID":
                        return "LocationID";

                                        case "schemeID":
                        return "SchemeID";

                                        case "schemeName":
                        return "SchemeName";

                                        case "parentID":
                        return "ParentID";

                                        case "variation":
                        return "Variation";

                                        case "standardRevNo":
                        return "StandardRevNo";

                                        case "versionNo":
                        return "VersionNo";

                                        case "versionStatus":
                        return "VersionStatus";

                                        case "divisionID":
                        return "DivisionID";

                                        // Multi-letter prefixes stay upper case: "asMethod"
                                        // becomes "ASMethod" and "cltReportHeader" becomes
                                        // "CLTReportHeader".
                                        case "asMethod":
                        return "ASMethod";

                                        case "commonName":
                        return "CommonName";

                                        case "cltReportHeader":
                        return "CLTReportHeader";

                                        case "digestName":
                        return "DigestName";

                                        case "flags":
                        return "Flags";

                                        case "flagsOperator":
                        return "FlagsOperator";

                                        case "labSectionID":
                        return "LabSectionID";
				
				                        // The paging and sorting names currentPage, pageSize and
				                        // sortBy map to themselves unchanged.
				                        case "currentPage":
                        return "currentPage";

                                        case "pageSize":
                        return "pageSize";

                                        case "sortBy":
                        return "sortBy";

				
                        // Unknown names throw, with the format resource as the message and the
                        // unmatched name as the exception's parameter name.
                        default:
                            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }

    #endregion
}
