/*
 * Builds the UpdatePerforma stored procedure command from a Performa and maps procedure parameter
 * names to entity property names. Each optional field is added without a value when null and with
 * its value otherwise, while performaID and locationID are passed directly. performaID is an input
 * naming the row to change, not an output as in the insert command. When this class is used as a
 * mapper for a SQL validation error, the name before the colon in the message is looked up here,
 * and the switch covers each of the eleven parameters the command adds.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A command object for the UpdatePerforma stored procedure.
    /// </summary>
    internal class PerformaUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Performa>
    {

        #region Constructors
        /// <summary>
        /// Creates an instance of a PerformaUpdateFactory
        /// </summary>
        public PerformaUpdateFactory()
            : base()
        {

        }
        #endregion

        /// <summary>
        /// Constructs the command that will update the given business object in the repository.
        /// </summary>
        /// <param name="db">The database that will be used to create the command.</param>
        /// <param name="performa">The business object to be updated in the repository.</param>
        /// <returns>A command that will update the target business object in the repository.</returns>
        public DbCommand ConstructUpdateCommand(Database db, Performa performa)
        {
            // Each parameter name below must match both the procedure and a case in the mapper.
            DbCommand cmd = db.GetStoredProcCommand("UpdatePerforma");

            // When Active has no value, the parameter is added with only its type; otherwise the
            // value is sent. For example, Active true sends true.
            if (performa.Active.HasValue == false)
            {
                db.AddInParameter(cmd, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(cmd, "active", DbType.Boolean, performa.Active);
            }

            if (performa.Flags.HasValue == false)
            {
                db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "flags", DbType.Int32, performa.Flags);
            }

            // The Performa must already hold the ID of the row to update. It is passed with no
            // null branch.
            db.AddInParameter(cmd, "performaID", DbType.Int32, performa.PerformaID);

            if (performa.PerformaName == null)
            {
                db.AddInParameter(cmd, "performaName", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "performaName", DbType.String, performa.PerformaName);
            }

            // CreatedBy and CreatedOn are sent on every update with whatever the entity currently
            // holds.
            if (performa.CreatedBy == null)
            {
                db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "createdBy", DbType.String, performa.CreatedBy);
            }


            if (performa.CreatedOn.HasValue == false)
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, performa.CreatedOn);
            }

            if (performa.LastUpdatedBy == null)
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, performa.LastUpdatedBy);
            }


            // LastUpdatedOn is added with no value when the entity has none. The command never
            // fills in a timestamp.
            if (performa.LastUpdatedOn.HasValue == false)
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, performa.LastUpdatedOn);
            }

            // LocationID is passed directly, with no null branch.
            db.AddInParameter(cmd, "locationID", DbType.Int32, performa.LocationID);

            if (performa.SchemeID.HasValue == false)
            {
                db.AddInParameter(cmd, "schemeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(cmd, "schemeID", DbType.Int32, performa.SchemeID);
            }

            // Strings are tested against null, so an empty ObjectXMLData is still sent as a value.
            if (performa.ObjectXMLData == null)
            {
                db.AddInParameter(cmd, "objectXMLData", DbType.String);
            }
            else
            {
                db.AddInParameter(cmd, "objectXMLData", DbType.String, performa.ObjectXMLData);
            }

            // The command is returned without being executed.
            return cmd;
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the name of the database parameter to the business entity property.
        /// </summary>
        /// <param name="dbParameter">Name of the database parameter.</param>
        /// <returns>The associated business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The string switch is case-sensitive, so only the exact parameter names used above
            // match. The returned property names are used exactly as written in each case.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "performaID":
                    return "PerformaID";
                case "performaName":
                    return "PerformaName";
                case "schemeID":
                    return "schemeID";
                case "objectXMLData":
                    return "objectXMLData";
                default:
                    // Unknown names throw ArgumentException, with the unmatched name as the
                    // parameter name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }

        }

        #endregion


    }
}
