/*
 * Builds the InsertWorkCenterDetail stored procedure command from a WorkCenterDetail, reads the
 * generated identifier back onto the entity, and maps procedure parameter names to property names
 * for error reporting. ConstructInsertCommand must come first, because it adds the output
 * parameter that SetNewID reads. SetNewID only yields a value once that command has been executed.
 * The mapper lists all eleven names the command uses, the output workCenterDetailID included.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class WorkCenterDetailInsertFactory : IInsertFactory<WorkCenterDetail>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructInsertCommand(Database db, WorkCenterDetail workCenterDetail)
        {
            // Ten input parameters are added in a fixed order. The identifier is not among them;
            // it comes back through the output parameter added last.
            var dbCommand = db.GetStoredProcCommand("InsertWorkCenterDetail");

            // For string fields the two branches pass the same value either way: a literal null,
            // or the property when it is set.
            if (workCenterDetail.WorkCenterDetailName == null)
            {
                db.AddInParameter(dbCommand, "workCenterDetailName", DbType.String, null);
            }
            else
            {
                db.AddInParameter(dbCommand, "workCenterDetailName", DbType.String, workCenterDetail.WorkCenterDetailName);
            }
            // WorkCenterID is passed as is, with no null branch.
            db.AddInParameter(dbCommand, "workCenterID", DbType.Int32, workCenterDetail.WorkCenterID);
            if (workCenterDetail.DigestCode == null)
            {
                db.AddInParameter(dbCommand, "digestCode", DbType.String, null);
            }
            else
            {
                db.AddInParameter(dbCommand, "digestCode", DbType.String, workCenterDetail.DigestCode);
            }
            if (workCenterDetail.AnalysisCode == null)
            {
                db.AddInParameter(dbCommand, "analysisCode", DbType.String, null);
            }
            else
            {
                db.AddInParameter(dbCommand, "analysisCode", DbType.String, workCenterDetail.AnalysisCode);
            }
            // For nullable fields the else branch casts to unwrap the value: a Capacity of 40 is
            // passed as the int 40. The null check keeps the cast from running on an empty
            // nullable, which would throw InvalidOperationException.
            if (workCenterDetail.Capacity == null)
            {
                db.AddInParameter(dbCommand, "capacity", DbType.Int32, null);
            }
            else
            {
                db.AddInParameter(dbCommand, "capacity", DbType.Int32, (int)workCenterDetail.Capacity);
            }
            if (workCenterDetail.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, null);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, (int)workCenterDetail.Flags);
            }
            if (workCenterDetail.LastUpdatedOn == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, null);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, (DateTime)workCenterDetail.LastUpdatedOn);
            }
            if (workCenterDetail.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, null);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, workCenterDetail.LastUpdatedBy);
            }
            if (workCenterDetail.CreatedOn == null)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, null);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, (DateTime)workCenterDetail.CreatedOn);
            }
            if (workCenterDetail.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, null);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, workCenterDetail.CreatedBy);
            }

            // The output parameter is an Int64 of size 8, which is eight bytes, the width of a
            // long. SetNewID later copies whatever the procedure writes here onto
            // WorkCenterDetailID.
            db.AddOutParameter(dbCommand, "workCenterDetailID", DbType.Int64, 8);

            return dbCommand;
        }

        #region IBusinessEntityFactory<WorkCenterDetail> Members

        /// <summary>
        /// Reads the output parameter after execution and stores it as the entity's
        /// WorkCenterDetailID, so the caller's object carries its new key. The unboxing cast to
        /// long throws if the value is DBNull.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, WorkCenterDetail workCenterDetail)
        {
            var idValue = (long)db.GetParameterValue(command, "WorkCenterDetailID");
            workCenterDetail.WorkCenterDetailID = idValue;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Case-sensitive mapping from procedure parameter names to property names. Any other
            // name throws ArgumentException with the name as ParamName.
            switch (dbParameter)
            {

                case "workCenterDetailID":
                    return "WorkCenterDetailID";
                case "workCenterDetailName":
                    return "WorkCenterDetailName";
                case "workCenterID":
                    return "WorkCenterID";
                case "digestCode":
                    return "DigestCode";
                case "analysisCode":
                    return "AnalysisCode";
                case "capacity":
                    return "Capacity";
                case "flags":
                    return "Flags";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }

        #endregion
    }

}
