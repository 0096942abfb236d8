/*
 * Builds the InsertLimitType stored procedure command from a LimitType, reads the
 * database-assigned ID back into the entity, and maps parameter names to property names for error
 * reporting. ConstructInsertCommand adds ten input parameters and one Int32 output parameter.
 * SetNewID reads from the executed command, so it is only meaningful after that command has run.
 * The LimitTypeID already on the entity is not sent, because limitTypeID is added only as an
 * output.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
   internal sealed class LimitTypeInsertFactory : BraveNor.LIMS.DAL.DataAccess.IDbToBusinessEntityNameMapper, BraveNor.LIMS.DAL.DataAccess.IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.LimitType>
   {
      public LimitTypeInsertFactory()
      {
      }

      
         public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.LimitType limitType)
         {
            var cmd = db.GetStoredProcCommand("InsertLimitType");
      
            // Each field follows the same pattern: a null value adds the parameter through the
            // overload without a value, and otherwise the value is attached. All ten inputs are
            // therefore always present on the command.
            if (limitType.LimitTypeName == null)
            {
               db.AddInParameter(cmd, "limitTypeName", DbType.String);
            }
            else
            {
               db.AddInParameter(cmd, "limitTypeName", DbType.String, limitType.LimitTypeName);
            }
            if (limitType.Condition == null)
            {
               db.AddInParameter(cmd, "condition", DbType.String);
            }
            else
            {
               db.AddInParameter(cmd, "condition", DbType.String, limitType.Condition);
            }
            if (limitType.ConditionColour == null)
            {
               db.AddInParameter(cmd, "conditionColour", DbType.String);
            }
            else
            {
               db.AddInParameter(cmd, "conditionColour", DbType.String, limitType.ConditionColour);
            }
            if (limitType.AppliesTo == null)
            {
               db.AddInParameter(cmd, "appliesTo", DbType.String);
            }
            else
            {
               db.AddInParameter(cmd, "appliesTo", DbType.String, limitType.AppliesTo);
            }
            if (limitType.Flags == null)
            {
               db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
               db.AddInParameter(cmd, "flags", DbType.Int32, limitType.Flags);
            }
            if (limitType.CreatedBy == null)
            {
               db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
               db.AddInParameter(cmd, "createdBy", DbType.String, limitType.CreatedBy);
            }
            if (limitType.CreatedOn == null)
            {
               db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
               db.AddInParameter(cmd, "createdOn", DbType.DateTime, limitType.CreatedOn);
            }
            if (limitType.LastUpdatedBy == null)
            {
               db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            }
            else
            {
               db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, limitType.LastUpdatedBy);
            }
            if (limitType.LastUpdatedOn == null)
            {
               db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
               db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, limitType.LastUpdatedOn);
            }
            if (limitType.ReportedName == null)
            {
               db.AddInParameter(cmd, "reportedName", DbType.String);
            }
            else
            {
               db.AddInParameter(cmd, "reportedName", DbType.String, limitType.ReportedName);
            }
            // Size 4 is the byte width of an Int32. This is the only parameter the command adds as
            // an output.
            db.AddOutParameter(cmd, "limitTypeID", DbType.Int32, 4);
            return cmd;
         }
      

      public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.LimitType limitType)
      {
         // The parameter value is unboxed to int, so it must be a non-null Int32. DBNull or a
         // boxed long throws InvalidCastException.
         int id = (int)db.GetParameterValue(command, "LimitTypeID");
         // Overwrites whatever ID the entity held before the insert.
         limitType.LimitTypeID = id;
      }

      /// <summary>
      /// Every parameter sent by the insert command has a case here.
      /// </summary>
      public string MapDbParameterToBusinessEntityProperty(string dbParameter)
      {
         // Lookups are exact and case-sensitive. For example, "limitTypeName" gives LimitTypeName,
         // but "LimitTypeName" falls to the default and throws.
         switch (dbParameter)
         {
            case "limitTypeID":
               return "LimitTypeID";
            case "limitTypeName":
               return "LimitTypeName";
            case "condition":
               return "Condition";
            case "conditionColour":
               return "ConditionColour";
            case "appliesTo":
               return "AppliesTo";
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
            case "reportedName":
               return "ReportedName";
            default:
               // The exception carries the formatted resource text as its message and the unknown
               // name as its parameter name.
               throw new ArgumentException(string.Format(GenericResources.InvalidParameterName),
                  dbParameter);
         }
      }




   }

   
}
