/*
 * Builds the UpdateSchemeToStandardRevision command from an entity, adding one input parameter for
 * each of nine properties, and maps those parameter names back to property names.
 * SchemeToStandardRevisionRepository.Save uses this factory. On a raised validation error, its
 * HandleSqlException splits the message at ':' and passes the first part through
 * MapDbParameterToBusinessEntityProperty. Every parameter added here therefore needs a matching
 * case, or the validation error turns into an ArgumentException.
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
    /// Implements both the update construction and the name mapping, so one instance can serve as
    /// both the update factory and the mapper passed to HandleSqlException.
    /// </summary>
    internal class SchemeToStandardRevisionUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SchemeToStandardRevision>
    {
        #region IUpdateFactory<SchemeToStandardRevision> Members
        
        public DbCommand ConstructUpdateCommand(Database db, SchemeToStandardRevision schemeToStandardRevision)
        {
            var command = db.GetStoredProcCommand("UpdateSchemeToStandardRevision");
            // Both IDs are added without a null check, so the entity must carry them before Save
            // is called.
            db.AddInParameter(command, "schemeToStandardRevisionID", DbType.Int32, schemeToStandardRevision.SchemeToStandardRevisionID);
            db.AddInParameter(command, "schemeID", DbType.Int32, schemeToStandardRevision.SchemeID);


            // For a null string, the overload without a value still adds the parameter, so the
            // procedure is called with the same nine parameters every time.
            if (schemeToStandardRevision.DigestCode == null)
            {
                db.AddInParameter(command, "digestCode", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "digestCode", DbType.String, schemeToStandardRevision.DigestCode);
            }


            if (schemeToStandardRevision.StandardRevisionNo == null)
            {
                db.AddInParameter(command, "standardRevisionNo", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "standardRevisionNo", DbType.String, schemeToStandardRevision.StandardRevisionNo);
            }


            if (schemeToStandardRevision.Status == null)
            {
                db.AddInParameter(command, "status", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "status", DbType.String, schemeToStandardRevision.Status);
            }


            if (schemeToStandardRevision.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, schemeToStandardRevision.CreatedBy);
            }

            // CreatedOn is nullable, so HasValue picks the branch; when empty, the DateTime
            // parameter is added without a value.
            if (!schemeToStandardRevision.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                // The nullable itself is passed, and it is known to hold a value in this branch.
                db.AddInParameter(command, "createdOn", DbType.DateTime, schemeToStandardRevision.CreatedOn);
            }


            if (schemeToStandardRevision.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, schemeToStandardRevision.LastUpdatedBy);
            }

            if (!schemeToStandardRevision.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, schemeToStandardRevision.LastUpdatedOn);
            }

			
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The cases cover exactly the nine names added above, each returned with its first letter
        /// upper-cased, for example "lastUpdatedOn" to "LastUpdatedOn".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                                                    case "schemeToStandardRevisionID":
                        return "SchemeToStandardRevisionID";
                                        case "schemeID":
                        return "SchemeID";
                                        case "digestCode":
                        return "DigestCode";
                                        case "standardRevisionNo":
                        return "StandardRevisionNo";
                                        case "status":
                        return "Status";
                                        case "createdBy":
                        return "CreatedBy";
                                        case "createdOn":
                        return "CreatedOn";
                                        case "lastUpdatedBy":
                        return "LastUpdatedBy";
                                        case "lastUpdatedOn":
                        return "LastUpdatedOn";
				
                        // Any other name throws, with the unmatched name as the parameter name,
                        // which replaces the validation exception the repository would otherwise
                        // raise.
                        default:
                            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }

    #endregion
}
