/*
 * Builds the GetCalibrationByCalibrationID command with the requested ID as its single input
 * parameter, named CalibrationID.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetCalibrationByCalibrationIDSelectionFactory : ISelectionFactory<Int32>
    {

        public GetCalibrationByCalibrationIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, Int32 calibrationID)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetCalibrationByCalibrationID");
            // The parameter name here is capitalised, and the mapper below keys on exactly that
            // spelling, so a change to one needs the same change in the other.
            db.AddInParameter(selectCommand, "CalibrationID", DbType.Int32, calibrationID);

            return selectCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The mapper matches only "CalibrationID", returns "calibrationID",
                // and throws ArgumentException for any other name.
                case "CalibrationID":
                    return "calibrationID";
                default:
                    // The thrown ArgumentException carries the unknown name as its message,
                    // without the formatted resource text the buyer factories use.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
