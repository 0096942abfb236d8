/*
 * Builds the update command for a work-center job tracking detail by copying seven entity
 * properties into parameters of the update stored procedure. It also maps those parameter names
 * back to property names for validation errors. The two IDs, the status and the validity flag are
 * passed as they are. Flags, UpdatedOn and UpdatedBy are checked first and, when empty, are added
 * through the overload that takes no value.
 */
using System;
using System.Data.Common;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class WorkCenterJobTrackingDetailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<WorkCenterJobTrackingDetail>
    {
        #region IUpdateFactory implementation

        public DbCommand ConstructUpdateCommand(Database db,	WorkCenterJobTrackingDetail workCenterJobTrackingDetail)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateWorkCenterJobTrackingDetail");

            // The first four parameters are always given the entity's current values, whatever
            // they are.
            db.AddInParameter(command, "workCenterJobTrackingDetailID", DbType.Int64, workCenterJobTrackingDetail.WorkCenterJobTrackingDetailID);

            db.AddInParameter(command, "workCenterJobTrackingID", DbType.Int64, workCenterJobTrackingDetail.WorkCenterJobTrackingID);

            db.AddInParameter(command, "statusID", DbType.Int32, workCenterJobTrackingDetail.StatusID);

            db.AddInParameter(command, "isValid", DbType.Boolean, workCenterJobTrackingDetail.IsValid);

            // When Flags has no value, the parameter is still added using the overload without a
            // value. The command therefore always carries all seven parameters by name.
            if (!workCenterJobTrackingDetail.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, workCenterJobTrackingDetail.Flags);
            }

            // UpdatedOn follows the same rule: a missing timestamp still produces an updatedOn
            // parameter, just without a value.
            if (!workCenterJobTrackingDetail.UpdatedOn.HasValue)
            {
                db.AddInParameter(command, "updatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "updatedOn", DbType.DateTime, workCenterJobTrackingDetail.UpdatedOn);
            }

            // UpdatedBy is a reference type, so emptiness is tested against null rather than with
            // HasValue. An empty string is not null and is sent as given.
            if (workCenterJobTrackingDetail.UpdatedBy == null)
            {
                db.AddInParameter(command, "updatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "updatedBy", DbType.String, workCenterJobTrackingDetail.UpdatedBy);
            }

            return command;
        }

        #endregion

        #region IBusinessEntityNameMapper implementation

        /// <summary>
        /// The keys match the lower-camel names added above exactly. A procedure error naming
        /// "updatedOn" maps to UpdatedOn, and any other name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
				case "workCenterJobTrackingDetailID":
					return "WorkCenterJobTrackingDetailID";
				case "workCenterJobTrackingID":
					return "WorkCenterJobTrackingID";
				case "statusID":
					return "StatusID";
				case "isValid":
					return "IsValid";
				case "flags":
					return "Flags";
				case "updatedOn":
					return "UpdatedOn";
				case "updatedBy":
					return "UpdatedBy";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
