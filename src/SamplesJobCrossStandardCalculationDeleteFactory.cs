namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Factory for deleting of the domain object <see cref="SamplesJobCrossStandardCalculation"/>.
    /// </summary>
    internal sealed class SamplesJobCrossStandardCalculationDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes a new instance of the SamplesJobCrossStandardCalculationDeleteFactory class.
        /// </summary>
        public SamplesJobCrossStandardCalculationDeleteFactory()
        {
        }

        /// <summary>
        /// Constructs the delete command for deleting the samplesJobCrossStandardCalculation.
        /// </summary>
        /// <param name="db">The instance of the database.</param>
        /// <param name="SamplesJobCrossStandardCalculationID">The unique identifier of <see cref="SamplesJobCrossStandardCalculation"/>.</param>
        /// <returns>
        /// The constructed delete command, ready to be executed.
        /// </returns>
        public DbCommand ConstructDeleteCommand(Database db, long SamplesJobCrossStandardCalculationID)
        {
            // Removes one link row selected by its ID.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteSamplesJobCrossStandardCalculation");
            
            // The capitalised parameter name must match the procedure declaration and the mapper
            // key below.
            db.AddInParameter(dbCommand, "SamplesJobCrossStandardCalculationID", DbType.Int64, SamplesJobCrossStandardCalculationID);
            

            return dbCommand;
        }

        /// <summary>
        /// Gives the name of the business entity property.
        /// </summary>
        /// <param name="dbParameter">The name of the db parameter.</param>
        /// <returns>
        /// The string with the name of the equivalent business entity
        /// property name.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
			    case "SamplesJobCrossStandardCalculationID":
					return "SamplesJobCrossStandardCalculationID";
        
                default:
                    throw new ArgumentException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
