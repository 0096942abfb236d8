/*
 * Builds the UpdateLegacyQCSample stored procedure command from a LegacyQCSample and maps its
 * parameter names back to entity properties for error reporting. It sends the same fields as the
 * insert factory, with the same null handling. The difference is that legacyQCSampleID is an input
 * carrying the entity's existing ID rather than an output, so there is no SetNewID step. The
 * mapper has a case for every parameter the command adds.
 */
using System; 
using System.Data; 
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
   internal class LegacyQCSampleUpdateFactory : BraveNor.LIMS.DAL.DataAccess.IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.LegacyQCSample>
   {
      public LegacyQCSampleUpdateFactory()
      {
      }

         
         public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.LegacyQCSample legacyQCSample)
         {
            var cmd = db.GetStoredProcCommand("UpdateLegacyQCSample");
      
            // Null fields are added through the overload that takes no value, so every parameter
            // is present whether or not the entity holds a value for it.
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
            // LegacyQCSampleID is sent without a null check. The entity must already carry the ID
            // of the row to update, for example the value SetNewID wrote after an insert.
            db.AddInParameter(cmd, "legacyQCSampleID", DbType.Int64, legacyQCSample.LegacyQCSampleID);
            if (legacyQCSample.SampleBarcode == null)
            {
               db.AddInParameter(cmd, "sampleBarcode", DbType.Int64);
            }
            else
            {
               db.AddInParameter(cmd, "sampleBarcode", DbType.Int64, legacyQCSample.SampleBarcode);
            }
            // ClientID also goes in unchecked, as it does in the insert command.
            db.AddInParameter(cmd, "clientID", DbType.Int32, legacyQCSample.ClientID);
            return cmd;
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
               // This case exists here, unlike in the insert mapper, because this command sends
               // legacyQCSampleID as an input.
               case "legacyQCSampleID":
               {
                  return "LegacyQCSampleID";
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
                  // An unmapped name is thrown as the exception's message, not as its parameter
                  // name as in the LimitType factories.
                  throw new ArgumentException(dbParameter);
                }
         }
      }
   }
}
