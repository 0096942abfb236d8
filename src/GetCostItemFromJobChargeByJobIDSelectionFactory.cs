using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
   /// <summary>
   /// This factory construct an select not query to perform a Fetching from the database and checks that   
   /// the values being retrieved is within the defined parameters.   
   /// </summary>
   public class GetCostItemFromJobChargeByJobIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
   {
      /// <summary>
      /// This method constructs the sql statement.  
      /// </summary>
      /// <param name="db"> This is the database that is being queried. </param>
      /// <param name="jobID"> This is the job whose charged cost items are fetched. </param>
      /// <returns> This returns the sql statement. </returns>
      public DbCommand ConstructSelectCommand(Database db, long jobID)
      {
         // Only the job ID is passed, so this returns every charged cost item for that job with no
         // contract or location filter.
         DbCommand storedProcCommand = db.GetStoredProcCommand("GetCostItemFromJobCharge");
         db.AddInParameter(storedProcCommand, "jobID", System.Data.DbType.Int64, jobID);

         return storedProcCommand;

      }

      /// <summary>
      /// This method maps the database parameter to the business property.   
      /// </summary>
      /// <param name="dbParameter"> This is the db parameter object. </param>
      /// <returns> This returns a string by indicating which method to consider. </returns>
      public string MapDbParameterToBusinessEntityProperty(string dbParameter)
      {
         // Only "jobID" is recognised; any other name is rejected.
         switch (dbParameter)
         {
            case "jobID":
               return "JobID";
            
            default:
               // Unlike the sibling factories, the message here is the parameter name itself
               // rather than the shared resource text.
               throw new ArgumentException(dbParameter);
         }
      }
   }

}
