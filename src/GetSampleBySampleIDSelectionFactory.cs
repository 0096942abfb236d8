/*
 * Builds, without running it, a stored-procedure command that selects one Sample by its 64-bit ID.
 * It also maps that command's only parameter name onto the entity property name.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
   internal sealed class GetSampleBySampleIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
   {
      #region Creation methods

      public DbCommand ConstructSelectCommand(Database db, long sampleID)
      {
         var cmd = db.GetStoredProcCommand("GetSampleBySampleID");
         cmd.Parameters.Add(new SqlParameter("@sampleID", sampleID));
         return cmd;
      }

      #endregion

      #region IDbToBusinessEntityNameMapper implementation

      public string MapDbParameterToBusinessEntityProperty(string dbParameter)
      {
         // The string comparison is ordinal and case-sensitive, so "SampleID" or "@sampleID" falls
         // through to the exception.
         if (dbParameter == "sampleID")
            return "sampleID";
         throw new ArgumentException(dbParameter);
      }
      #endregion
   }
}
