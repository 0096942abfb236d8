/*
 * Builds the command that looks up one StandardRevisionToAccreditationBody by its integer ID. It
 * also maps that command's single parameter name back to the entity property.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetStandardRevisionToAccreditationBodyByStandardRevisionToAccreditationBodyIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, int StandardRevisionToAccreditationBodyID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetStandardRevisionToAccreditationBodyByStandardRevisionToAccreditationBodyID");
            // This parameter name must stay identical to the name tested in the mapper. Otherwise
            // an error that names the parameter turns into an ArgumentException.
            db.AddInParameter(dbCommand, "StandardRevisionToAccreditationBodyID", DbType.Int32, StandardRevisionToAccreditationBodyID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is exact and case-sensitive, so a differently cased name falls
            // through to the throw.
            if (dbParameter == "StandardRevisionToAccreditationBodyID")
            {
                return "StandardRevisionToAccreditationBodyID";
            }
            throw new ArgumentException(string.Format(
                System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
