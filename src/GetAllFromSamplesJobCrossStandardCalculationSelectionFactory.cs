namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;  
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using System.Globalization;

    /// <summary> 
    /// Selection factory to select a collection domain objects of type <see cref="SamplesJobCrossStandardCalculation"/> by ID.
    /// </summary>
    internal sealed class GetAllFromSamplesJobCrossStandardCalculationSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {    
		/// <summary>
		/// Initializes a new instance of the GetAllFromSamplesJobCrossStandardCalculationSelectionFactory class.
		/// </summary>
		public GetAllFromSamplesJobCrossStandardCalculationSelectionFactory()
		{
		}

        /// <summary>
        /// Constructs the select command for selecting all.
        /// </summary>
        /// <param name="db">The instance of the database.</param>
        /// <param name="nullableIdentity">The unique identifier for <see cref="SamplesJobCrossStandardCalculation"/>.</param>
        /// <returns>
        /// The constructed select command, ready to be executed.
        /// </returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The command takes no parameters, so nullableIdentity is not used and every link row
            // is returned.
            return db.GetStoredProcCommand("GetAllFromSamplesJobCrossStandardCalculation");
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

            // Each name throws here, because this command binds no parameters to map.
            throw new ArgumentException(
                string.Format(
                CultureInfo.CurrentCulture,
                GenericResources.InvalidParameterName),
                dbParameter);
        }
    }
}
