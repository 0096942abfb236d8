/*
 * Builds the InsertLegacyQCSample stored procedure command from a LegacyQCSample and copies the
 * database-assigned ID back into the entity. ConstructInsertCommand adds one input parameter per
 * field plus an Int64 output parameter, legacyQCSampleID. SetNewID reads that output value, so it
 * gives a meaningful result only after the command has executed. The mapper turns a parameter name
 * taken from a database error message into the entity property name used in validation errors.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
   internal sealed class LegacyQCSampleInsertFactory : BraveNor.LIMS.DAL.DataAccess.IDbToBusinessEntityNameMapper, BraveNor.LIMS.DAL.DataAccess.IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.LegacyQCSample>
   {
      public LegacyQCSampleInsertFactory()
      {
      }

      
         public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.LegacyQCSample legacyQCSample)
         {
            var cmd = db.GetStoredProcCommand("InsertLegacyQCSample");
      
            // For a null field, the parameter is added through the overload that takes no value.
            // The parameter is therefore present on the command whether the field is null or not.
            if (legacyQCSample.ClientSampleNo == null)
            {
               db.AddInParameter(cmd, "clientSampleNo", DbType.String);
            }
            else
            {
               db.AddInParameter(cmd, "clientSampleNo", DbType.String, legacyQCSample.ClientSampleNo);
            }
            if (legacyQCSample.CreatedBy == null)
            {
               db.AddInParameter(cmd, "createdBy", DbType.String);
            }
            else
            {
               db.AddInParameter(cmd, "createdBy", DbType.String, legacyQCSample.CreatedBy);
            }
            if (legacyQCSample.CreatedOn == null)
            {
               db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            }
            else
            {
               db.AddInParameter(cmd, "createdOn", DbType.DateTime, legacyQCSample.CreatedOn);
            }
            if (legacyQCSample.Flags == null)
            {
               db.AddInParameter(cmd, "flags", DbType.Int32);
            }
            else
            {
               db.AddInParameter(cmd, "flags", DbType.Int32, legacyQCSample.Flags);
            }
            if (legacyQCSample.JobName == null)
            {
               db.AddInParameter(cmd, "jobName", DbType.String);
            }
            else
            {
               db.AddInParameter(cmd, "jobName", DbType.String, legacyQCSample.JobName);
            }
            // Size 8 is the byte width of an Int64. This parameter receives the new ID that
            // SetNewID reads back into LegacyQCSampleID.
            db.AddOutParameter(cmd, "legacyQCSampleID", DbType.Int64, 8);
            if (legacyQCSample.SampleBarcode == null)
            {
               db.AddInParameter(cmd, "sampleBarcode", DbType.Int64);
            }
            else
            {
               db.AddInParameter(cmd, "sampleBarcode", DbType.Int64, legacyQCSample.SampleBarcode);
            }
            // ClientID is added without a null check, and its value is passed straight through.
            db.AddInParameter(cmd, "clientID", DbType.Int32, legacyQCSample.ClientID);
            return cmd;
         }
      

      public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.LegacyQCSample legacyQCSample)
      {
         // The value is unboxed to long, so it must be a non-null Int64. DBNull or any other boxed
         // type throws InvalidCastException.
         long id = (long)db.GetParameterValue(command, "legacyQCSampleID");
         legacyQCSample.LegacyQCSampleID = id;
      }

      public string MapDbParameterToBusinessEntityProperty(string dbParameter)
      {
            switch (dbParameter)
            {
               case "clientSampleNo":
               {
                  return "ClientSampleNo";
               }
               case "createdBy":
               {
                  return "CreatedBy";
               }
               case "createdOn":
               {
                  return "CreatedOn";
               }
               case "flags":
               {
                  return "Flags";
               }
               case "jobName":
               {
                  return "JobName";
               }
               case "sampleBarcode":
               {
                  return "SampleBarcode";
               }
               case "clientID":
               {
                  return "clientID";
               }
               default:
               {
                  // Names with no case, including the output parameter legacyQCSampleID, throw
                  // ArgumentException with the name itself as the message.
                  throw new ArgumentException(dbParameter);
                }
            }
      }


   }

   
}
