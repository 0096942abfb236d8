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
    /// Selection factory to select a collection domain objects of type <see cref="SamplesJobCrossStandardCalculation"/> by ID.
    /// </summary>
    internal sealed class GetSamplesJobCrossStandardCalculationBySamplesJobCrossStandardCalculationIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
		/// Initializes a new instance of the GetSamplesJobCrossStandardCalculationBySamplesJobCrossStandardCalculationIDSelectionFactory class.
		/// </summary>
		public GetSamplesJobCrossStandardCalculationBySamplesJobCrossStandardCalculationIDSelectionFactory()
		{
		}

        /// <summary>
        /// Constructs the select command for selecting by samplesJobCrossStandardCalculationID.
        /// </summary>
        /// <param name="db">The instance of the database.</param>
        /// <param name="SamplesJobCrossStandardCalculationID">The unique identifier for <see cref="SamplesJobCrossStandardCalculation"/>.</param>
        /// <returns>
        /// The constructed select command, ready to be executed.
        /// </returns>
        public DbCommand ConstructSelectCommand(Database db, long SamplesJobCrossStandardCalculationID)
        {
            // The procedure is found by name, so renaming it here alone breaks the call.
            DbCommand dbCommand =  db.GetStoredProcCommand("GetSamplesJobCrossStandardCalculationBySamplesJobCrossStandardCalculationID");
            
            // The parameter name keeps a leading capital, unlike the camelCase names of the search
            // and insert factories, and must match the procedure's declared name.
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
			    // This mapper has the only key that matches the capitalised parameter name.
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
