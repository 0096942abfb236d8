/*
 * Builds the DbCommand for the GetInstrumentConfigurationSearch stored procedure from a
 * GetInstrumentConfigurationSearchIdentity, and maps its parameter names back to property names.
 * ConstructSelectCommand adds one input parameter per identity property, 23 in all, each with an
 * explicit DbType. MapDbParameterToBusinessEntityProperty answers for exactly those 23 names. The
 * two lists must stay in step: a parameter added to the command without a matching case makes the
 * mapper throw when asked about it. No state is kept between calls.
 */
using System;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Acts as both command builder and name mapper, so both lists of parameter names sit in this
    /// one class.
    /// </summary>
    internal sealed class GetInstrumentConfigurationSearchSelectionFactory : ISelectionFactory<GetInstrumentConfigurationSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetInstrumentConfigurationSearchIdentity> Members

        /// <summary>
        /// Creates a fresh stored-procedure command on each call and returns it unexecuted; the
        /// Database instance supplies the provider-specific command and parameter objects.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetInstrumentConfigurationSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetInstrumentConfigurationSearch");

            // Nullable values go straight to AddInParameter without the null branch that
            // InspectionLocationUpdateFactory uses, so an unset filter is handed over as null.
            db.AddInParameter(dbCommand, "instrumentConfigurationID", System.Data.DbType.Int32, domainObject.InstrumentConfigurationID);
            db.AddInParameter(dbCommand, "locationID", System.Data.DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dbCommand, "model", System.Data.DbType.String, domainObject.Model);
            db.AddInParameter(dbCommand, "manufacturer", System.Data.DbType.String, domainObject.Manufacturer);
            db.AddInParameter(dbCommand, "baudRate", System.Data.DbType.Int32, domainObject.BaudRate);
            db.AddInParameter(dbCommand, "parity", System.Data.DbType.Int32, domainObject.Parity);
            db.AddInParameter(dbCommand, "stopBits", System.Data.DbType.Int32, domainObject.StopBits);
            db.AddInParameter(dbCommand, "dataBits", System.Data.DbType.Int32, domainObject.DataBits);
            db.AddInParameter(dbCommand, "lowerWeight", System.Data.DbType.Int32, domainObject.LowerWeight);
            db.AddInParameter(dbCommand, "upperWeight", System.Data.DbType.Int32, domainObject.UpperWeight);
            db.AddInParameter(dbCommand, "multiplier", System.Data.DbType.Int32, domainObject.Multiplier);
            db.AddInParameter(dbCommand, "skipBefore", System.Data.DbType.Int32, domainObject.SkipBefore);
            db.AddInParameter(dbCommand, "chopAfter", System.Data.DbType.Int32, domainObject.ChopAfter);
            db.AddInParameter(dbCommand, "msgSize", System.Data.DbType.Int32, domainObject.MsgSize);
            db.AddInParameter(dbCommand, "getDataImmediate", System.Data.DbType.String, domainObject.GetDataImmediate);
            db.AddInParameter(dbCommand, "getDataStable", System.Data.DbType.String, domainObject.GetDataStable);
            db.AddInParameter(dbCommand, "resetCommand", System.Data.DbType.String, domainObject.ResetCommand);
            db.AddInParameter(dbCommand, "getSerialNO", System.Data.DbType.String, domainObject.GetSerialNO);
            db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, domainObject.Flags);
            // The tolerance filter is typed Decimal, matching the decimal column the search
            // factory reads with GetDecimal.
            db.AddInParameter(dbCommand, "calibrationTolerance", System.Data.DbType.Decimal, domainObject.CalibrationTolerance);
            // currentPage, pageSize and sortBy are ordinary input parameters like the filters, and
            // the command declares no output parameter.
            db.AddInParameter(dbCommand, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", System.Data.DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps a parameter name to its property by exact, case-sensitive match. For example,
        /// "baudRate" gives "BaudRate", while "BaudRate" itself falls to the default branch.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "instrumentConfigurationID":
                    return "InstrumentConfigurationID";
                case "locationID":
                    return "LocationID";
                case "model":
                    return "Model";
                case "manufacturer":
                    return "Manufacturer";
                case "baudRate":
                    return "BaudRate";
                case "parity":
                    return "Parity";
                case "stopBits":
                    return "StopBits";
                case "dataBits":
                    return "DataBits";
                case "lowerWeight":
                    return "LowerWeight";
                case "upperWeight":
                    return "UpperWeight";
                case "multiplier":
                    return "Multiplier";
                case "skipBefore":
                    return "SkipBefore";
                case "chopAfter":
                    return "ChopAfter";
                case "msgSize":
                    return "MsgSize";
                case "getDataImmediate":
                    return "GetDataImmediate";
                case "getDataStable":
                    return "GetDataStable";
                case "resetCommand":
                    return "ResetCommand";
                case "getSerialNO":
                    return "GetSerialNO";
                case "flags":
                    return "Flags";
                case "calibrationTolerance":
                    return "CalibrationTolerance";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // Any name outside the 23 cases throws ArgumentException, carrying the
                    // offending name as the parameter name and the InvalidParameterName resource
                    // as the message.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                                                              GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
