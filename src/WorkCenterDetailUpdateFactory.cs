/*
 * Builds the UpdateWorkCenterDetail stored procedure command from a WorkCenterDetail, and maps
 * procedure parameter names back to property names for error reporting. The command carries the
 * identifier plus ten more fields, and the mapper lists the same eleven names. A new parameter
 * therefore needs both a new AddInParameter call and a new case. WorkCenterDetailRepository.Save
 * passes this factory to the base Save and uses it again as the mapper when a SqlException occurs.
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
    internal class WorkCenterDetailUpdateFactory : IUpdateFactory<WorkCenterDetail>, IDbToBusinessEntityNameMapper
    {
        #region IUpdateFactory<WorkCenterDetail> Members

        public DbCommand ConstructUpdateCommand(Database db, WorkCenterDetail workCenterDetail)
        {
            var dbCommand = db.GetStoredProcCommand("UpdateWorkCenterDetail");

            // Unlike in the insert factory, the identifier is added first as an Int64 input rather
            // than read back as an output.
            db.AddInParameter(dbCommand, "workCenterDetailID", DbType.Int64, workCenterDetail.WorkCenterDetailID);
            // For string fields both branches pass the same value: a literal null, or the property
            // when it is set.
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
            if (workCenterDetail.Capacity == null)
            {
                db.AddInParameter(dbCommand, "capacity", DbType.Int32, null);
            }
            else
            {
                db.AddInParameter(dbCommand, "capacity", DbType.Int32, (int)workCenterDetail.Capacity);
            }
            // For nullable fields the else branch casts to unwrap the value: Flags of 3 is passed
            // as the int 3. The null check keeps the cast from running on an empty nullable, which
            // would throw InvalidOperationException.
            if (workCenterDetail.Flags == null)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, null);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, (int)workCenterDetail.Flags);
            }
            // Dates follow the same pattern with DbType.DateTime. CreatedOn and CreatedBy are sent
            // on update too, so whatever the entity holds for them reaches the procedure.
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

            // The command is returned without being run; executing it is left to the caller.
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is case-sensitive and covers exactly the eleven names added above. Any
            // other name throws ArgumentException with that name as ParamName.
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
