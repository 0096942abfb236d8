/*
 * Builds the DbCommand that calls the UpdateInspectionLocation stored procedure from an
 * InspectionLocation, and maps the procedure's parameter names back to property names.
 * ConstructUpdateCommand adds the ID first, then each field. For most fields it chooses between an
 * AddInParameter call with a value and one without, depending on whether the property is null.
 * DivisionID is sent as a 16-bit integer. MapDbParameterToBusinessEntityProperty covers the same
 * 13 names the command uses.
 */
using System;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Stateless and not sealed; it serves as both the update command builder and the name mapper
    /// for InspectionLocation.
    /// </summary>
    internal class InspectionLocationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<InspectionLocation>
    {
        #region IUpdateFactory<TDomainObject> Members

        /// <summary>
        /// Returns a new, unexecuted command; nothing here opens a connection or checks that the ID
        /// refers to an existing row.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, InspectionLocation inspectionLocation)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateInspectionLocation");

            // The ID is added with its value and no null test.
            db.AddInParameter(dbCommand, "inspectionLocationID", System.Data.DbType.Int32, inspectionLocation.InspectionLocationID);
            // A null reference picks the overload that takes no value, so the parameter is
            // declared with its DbType but given no value. A non-null value, even an empty string,
            // goes through the second branch.
            if (inspectionLocation.InspectionLocationName == null)
                db.AddInParameter(dbCommand, "inspectionLocationName", System.Data.DbType.String);
            else
                db.AddInParameter(dbCommand, "inspectionLocationName", System.Data.DbType.String, inspectionLocation.InspectionLocationName);
            if (inspectionLocation.Description == null)
                db.AddInParameter(dbCommand, "description", System.Data.DbType.String);
            else
                db.AddInParameter(dbCommand, "description", System.Data.DbType.String, inspectionLocation.Description);
            // Nullable value types use HasValue for the same choice; Active is declared Boolean
            // either way.
            if (!inspectionLocation.Active.HasValue)
                db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean);
            else
                db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean, inspectionLocation.Active);
            if (!inspectionLocation.Flags.HasValue)
                db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, inspectionLocation.Flags);
            // CreatedOn and CreatedBy are sent on update as well, under the same null rule, so the
            // caller decides what the procedure receives for them.
            if (!inspectionLocation.CreatedOn.HasValue)
                db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, inspectionLocation.CreatedOn);
            if (inspectionLocation.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, inspectionLocation.CreatedBy);
            // LastUpdatedOn follows the same rule; nothing here fills it with the current time.
            if (!inspectionLocation.LastUpdatedOn.HasValue)
                db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, inspectionLocation.LastUpdatedOn);
            if (inspectionLocation.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, inspectionLocation.LastUpdatedBy);
            if (inspectionLocation.InspectionLocationTypeName == null)
                db.AddInParameter(dbCommand, "inspectionLocationTypeName", System.Data.DbType.String);
            else
                db.AddInParameter(dbCommand, "inspectionLocationTypeName", System.Data.DbType.String, inspectionLocation.InspectionLocationTypeName);
            // Sprint-26 CR 5414: Start : Addition of City & Country
            db.AddInParameter(dbCommand, "country", System.Data.DbType.String, inspectionLocation.Country);
            // Country and City are passed straight through, with no null branch like the other
            // fields.
            db.AddInParameter(dbCommand, "city", System.Data.DbType.String, inspectionLocation.City);
            // Sprint-26 CR 5414: End : Addition of City & Country
            if (!inspectionLocation.DivisionID.HasValue)
                db.AddInParameter(dbCommand, "divisionID", System.Data.DbType.Int16);
            else
                db.AddInParameter(dbCommand, "divisionID", System.Data.DbType.Int16, inspectionLocation.DivisionID);

            // DivisionID, added just above, is typed Int16, matching the GetInt16 read in
            // ProcessManyInspectionLocationXMLFactory.
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Exact, case-sensitive lookup over the 13 parameter names the command uses; for example,
        /// "divisionID" gives "DivisionID". The case order differs from the command's order, which
        /// a switch makes irrelevant. Any other name throws ArgumentException with the name as the
        /// parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "inspectionLocationID":
                    return "InspectionLocationID";
                case "inspectionLocationName":
                    return "InspectionLocationName";
                case "description":
                    return "Description";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "inspectionLocationTypeName":
                    return "InspectionLocationTypeName";
                case "divisionID":
                    return "DivisionID";
                case "country":
                    return "Country";
                case "city":
                    return "City";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                                                              GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
