/*
 * Builds the InsertAssaySplitLimit stored-procedure command from an AssaySplitLimit entity, writes
 * the database-assigned id back onto the entity, and maps parameter names to entity properties.
 * ConstructInsertCommand adds twenty-three input parameters and one Int32 output parameter for the
 * new id. SetNewID reads that output parameter from the same command and copies it onto the
 * entity. It only has something to read once the command has been executed, because an output
 * parameter is filled by the procedure when it runs. The class keeps no fields, so the command
 * object is what links the two calls.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class AssaySplitLimitInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<AssaySplitLimit>
    {
        /// <summary>
        /// Every entity field yields exactly one input parameter, whether or not it has a value. In
        /// the null branches the parameter is added typed but with no value, so the procedure
        /// always receives all twenty-three names. The output parameter comes last.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, AssaySplitLimit assaySplitLimit)
        {
            DbCommand command = db.GetStoredProcCommand("InsertAssaySplitLimit");

            // DivisionID has no null branch and is typed Int16, so the value sent must lie between
            // -32768 and 32767.
            db.AddInParameter(command, "divisionID", DbType.Int16, assaySplitLimit.DivisionID);

            // LocationID is nullable here, unlike DivisionID above. An empty value still produces
            // a 'locationID' parameter, just with no value.
            if (!assaySplitLimit.LocationID.HasValue)
            {
                db.AddInParameter(command, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "locationID", DbType.Int32, assaySplitLimit.LocationID);
            }

            if (assaySplitLimit.AssaySplitLimitDesc == null)
            {
                db.AddInParameter(command, "assaySplitLimitDesc", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "assaySplitLimitDesc", DbType.String, assaySplitLimit.AssaySplitLimitDesc);
            }

            if (assaySplitLimit.GroupName == null)
            {
                db.AddInParameter(command, "groupName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "groupName", DbType.String, assaySplitLimit.GroupName);
            }

            if (assaySplitLimit.CalcType == null)
            {
                db.AddInParameter(command, "calcType", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "calcType", DbType.String, assaySplitLimit.CalcType);
            }

            if (assaySplitLimit.Equation == null)
            {
                db.AddInParameter(command, "equation", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "equation", DbType.String, assaySplitLimit.Equation);
            }

            // Value1, Value2 and Value3 are sent as Decimal. An empty one is added with no value,
            // so the procedure sees it as absent rather than as a number such as zero.
            if (!assaySplitLimit.Value1.HasValue)
            {
                db.AddInParameter(command, "value1", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "value1", DbType.Decimal, assaySplitLimit.Value1);
            }

            if (!assaySplitLimit.Value2.HasValue)
            {
                db.AddInParameter(command, "value2", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "value2", DbType.Decimal, assaySplitLimit.Value2);
            }

            if (!assaySplitLimit.UnitID.HasValue)
            {
                db.AddInParameter(command, "unitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "unitID", DbType.Int32, assaySplitLimit.UnitID);
            }

            if (!assaySplitLimit.Value3.HasValue)
            {
                db.AddInParameter(command, "value3", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(command, "value3", DbType.Decimal, assaySplitLimit.Value3);
            }

            if (!assaySplitLimit.Value3UnitID.HasValue)
            {
                db.AddInParameter(command, "value3UnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "value3UnitID", DbType.Int32, assaySplitLimit.Value3UnitID);
            }

            if (!assaySplitLimit.SchemeID.HasValue)
            {
                db.AddInParameter(command, "schemeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "schemeID", DbType.Int32, assaySplitLimit.SchemeID);
            }

            // ElementSymbol is a string, so it is tested against null rather than with HasValue.
            // An empty string is not null and is sent as a value.
            if (assaySplitLimit.ElementSymbol == null)
            {
                db.AddInParameter(command, "elementSymbol", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "elementSymbol", DbType.String, assaySplitLimit.ElementSymbol);
            }

            if (!assaySplitLimit.MaterialID.HasValue)
            {
                db.AddInParameter(command, "materialID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "materialID", DbType.Int32, assaySplitLimit.MaterialID);
            }

            if (!assaySplitLimit.GradeID.HasValue)
            {
                db.AddInParameter(command, "gradeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "gradeID", DbType.Int32, assaySplitLimit.GradeID);
            }

            if (assaySplitLimit.MethodName == null)
            {
                db.AddInParameter(command, "methodName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "methodName", DbType.String, assaySplitLimit.MethodName);
            }

            // SequenceNo is typed Int16, like DivisionID, so a value sent must fit in -32768 to
            // 32767.
            if (!assaySplitLimit.SequenceNo.HasValue)
            {
                db.AddInParameter(command, "sequenceNo", DbType.Int16);
            }
            else
            {
                db.AddInParameter(command, "sequenceNo", DbType.Int16, assaySplitLimit.SequenceNo);
            }

            if (!assaySplitLimit.Active.HasValue)
            {
                db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "active", DbType.Boolean, assaySplitLimit.Active);
            }

            if (!assaySplitLimit.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, assaySplitLimit.Flags);
            }

            if (assaySplitLimit.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, assaySplitLimit.CreatedBy);
            }

            if (!assaySplitLimit.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, assaySplitLimit.CreatedOn);
            }

            if (assaySplitLimit.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, assaySplitLimit.LastUpdatedBy);
            }

            if (!assaySplitLimit.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, assaySplitLimit.LastUpdatedOn);
            }

            // The new row's id comes back through this Int32 output parameter. The size of 4 is
            // the byte width of an Int32.
            db.AddOutParameter(command, "assaySplitLimitID", DbType.Int32, 4);

            return command;
        }

        /// <summary>
        /// Reads the output parameter from the command and writes it to the entity's
        /// AssaySplitLimitID, so after execution the caller's object carries the database id. The
        /// value is unboxed with a direct int cast, which throws InvalidCastException if the
        /// parameter holds DBNull.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, AssaySplitLimit assaySplitLimit)
        {
            int parameterValue = (int)db.GetParameterValue(command, "AssaySplitLimitID");

            assaySplitLimit.AssaySplitLimitID = parameterValue;
        }

        /// <summary>
        /// Covers the output name assaySplitLimitID as well as all twenty-three input names, so
        /// every parameter ConstructInsertCommand adds can be traced to a property. Matching is
        /// exact and case-sensitive: 'value3UnitID' returns 'Value3UnitID', while 'Value3UnitID'
        /// throws ArgumentException carrying the rejected name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "assaySplitLimitID":
                    return "AssaySplitLimitID";

                case "divisionID":
                    return "DivisionID";

                case "locationID":
                    return "LocationID";

                case "assaySplitLimitDesc":
                    return "AssaySplitLimitDesc";

                case "groupName":
                    return "GroupName";

                case "calcType":
                    return "CalcType";

                case "equation":
                    return "Equation";

                case "value1":
                    return "Value1";

                case "value2":
                    return "Value2";

                case "unitID":
                    return "UnitID";

                case "value3":
                    return "Value3";

                case "value3UnitID":
                    return "Value3UnitID";

                case "schemeID":
                    return "SchemeID";

                case "elementSymbol":
                    return "ElementSymbol";

                case "materialID":
                    return "MaterialID";

                case "gradeID":
                    return "GradeID";

                case "methodName":
                    return "MethodName";

                case "sequenceNo":
                    return "SequenceNo";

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

                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[0]), dbParameter);
            }
        }
    }
}
