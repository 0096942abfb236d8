/*
 * Builds the "InsertPhoneEmailType" stored-procedure command from a PhoneEmailType, and writes the
 * ID the procedure assigns back into the entity. It also maps parameter names to property names
 * for validation errors. The command from ConstructInsertCommand must be executed before SetNewID
 * is called, because SetNewID reads an output parameter of that same command. The name mapper
 * covers the input parameters only, so every name it accepts matches one added to the command.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class PhoneEmailTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<PhoneEmailType>
    {
        /// <summary>
        /// Constructs the InsertCommand for a PhoneEmailType.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="phoneEmailType">An object with the parameter values.</param>
        public System.Data.Common.DbCommand ConstructInsertCommand(Database db, PhoneEmailType phoneEmailType)
        {
            System.Data.Common.DbCommand command = db.GetStoredProcCommand("InsertPhoneEmailType");


            // Every optional value is always added by name. When the entity has no value, the
            // parameter is given its type and no value.
            if (phoneEmailType.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, phoneEmailType.CreatedBy);
            }

            if (!phoneEmailType.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, phoneEmailType.CreatedOn);
            }

            if (phoneEmailType.DisplayName == null)
            {
                db.AddInParameter(command, "displayName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "displayName", DbType.String, phoneEmailType.DisplayName);
            }

            if (phoneEmailType.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, phoneEmailType.LastUpdatedBy);
            }

            if (!phoneEmailType.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, phoneEmailType.LastUpdatedOn);
            }

            // LocationID is added without a null check, so it is passed as given.
            db.AddInParameter(command, "locationID", DbType.Int32, phoneEmailType.LocationID);
            // An output parameter, which the procedure is expected to set to the new row's ID.
            // SetNewID reads it back by this exact name.
            db.AddOutParameter(command, "phoneEmailTypeID", DbType.Int32, phoneEmailType.PhoneEmailTypeID);


            return command;
        }

        /// <summary>
        /// Sets the new PhoneEmailType ID.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="command">The InsertCommand that was executed.</param>
        /// <param name="phoneEmailType">The PhoneEmailType to set the ID of.</param>
        public void SetNewID(Database db, System.Data.Common.DbCommand command, PhoneEmailType phoneEmailType)
        {
            // The value is cast directly to int, so the procedure must have set the output
            // parameter to an integer; a database null would fail the cast. After this, the
            // caller's entity holds its new ID.
            int phoneEmailTypeID = (int)db.GetParameterValue(command, "phoneEmailTypeID");
            phoneEmailType.PhoneEmailTypeID = phoneEmailTypeID;
        }

        /// <summary>
        /// Maps a database object name to a PhoneEmailType property name.
        /// </summary>
        /// <param name="dbParameter">The database object to map.</param>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Worked example: the validation message "displayName:Required" splits at the colon,
            // and "displayName" maps to "DisplayName".
            switch (dbParameter)
            {
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "displayName":
                    return "DisplayName";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                // "phoneEmailTypeID" has no case here, so a message naming it, or any other
                // unlisted or differently cased name, throws ArgumentException.
                default:
                    throw new ArgumentException(
                                              string.Format(
                                                  CultureInfo.CurrentCulture,
                                                  GenericResources.InvalidParameterName),
                                              dbParameter);
            }
        }
    }
}
