/*
 * Builds the GetHazardToCountryByHazardToCountryID command, which looks up one HazardToCountry by
 * its integer key. It also maps the command's single parameter name back to the entity property
 * for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetHazardToCountryByHazardToCountryIDSelectionFactory : ISelectionFactory<int>
    {
        public GetHazardToCountryByHazardToCountryIDSelectionFactory()
        {
        }
        public DbCommand ConstructSelectCommand(Database db, int HazardToCountryID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetHazardToCountryByHazardToCountryID");
            // This parameter is spelled in PascalCase, unlike the camelCase names of the
            // HazardObject search and insert commands. The mapper below has to use exactly the
            // same spelling.
            db.AddInParameter(dbCommand, "HazardToCountryID", DbType.Int32, HazardToCountryID);
            return dbCommand;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the exact string "HazardToCountryID" maps; any other name, including a
            // different casing, throws ArgumentException.
            if (dbParameter == "HazardToCountryID")
            {
                return "HazardToCountryID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
