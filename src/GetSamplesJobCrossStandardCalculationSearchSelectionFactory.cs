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
    /// Selection factory to select a collection domain objects of type <see cref="SamplesJobCrossStandardCalculation"/> using search criteria.
    /// </summary>
    internal sealed class GetSamplesJobCrossStandardCalculationSearchSelectionFactory : ISelectionFactory<GetSamplesJobCrossStandardCalculationSearchIdentity>, IDbToBusinessEntityNameMapper
    {
		/// <summary>
		/// Initializes a new instance of the GetSamplesJobCrossStandardCalculationSearchSelectionFactory class.
		/// </summary>
		public GetSamplesJobCrossStandardCalculationSearchSelectionFactory()
		{
		}

        /// <summary>
        /// Constructs the select command for selecting with search criteria.
        /// </summary>
        /// <param name="db">The instance of the database.</param>
        /// <param name="domainObject">The identity object that contains the search criteria for <see cref="SamplesJobCrossStandardCalculation"/></param>
        /// <returns>
        /// The constructed select command, ready to be executed.
        /// </returns>
        public DbCommand ConstructSelectCommand(Database db, GetSamplesJobCrossStandardCalculationSearchIdentity domainObject)
        {
            // Every parameter is always added, with null values passed as they stand, so the
            // procedure receives the full parameter list on each call.
            DbCommand dbCommand = db.GetStoredProcCommand("GetSamplesJobCrossStandardCalculationSearch");

			// The names are camelCase, unlike the capitalised ID parameter in the by-ID and delete
			// factories.
			db.AddInParameter(dbCommand, "samplesJobCrossStandardCalculationID", DbType.Int64, domainObject.SamplesJobCrossStandardCalculationID);
			db.AddInParameter(dbCommand, "crossStandardCalculationTemplateID", DbType.Int64, domainObject.CrossStandardCalculationTemplateID);
			db.AddInParameter(dbCommand, "jobID", DbType.Int64, domainObject.JobID);
			db.AddInParameter(dbCommand, "sampleID", DbType.Int64, domainObject.SampleID);
			// Flags and locationID are Int32 here, and the search factory reads them back as
			// Int32.
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            
            // Paging and sort settings follow the filters and go to the same procedure.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);            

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
            // Each case maps one camelCase parameter to the identity property of the same name
            // with a capital first letter.
            switch (dbParameter)
            {
				case "samplesJobCrossStandardCalculationID":
					return "SamplesJobCrossStandardCalculationID";
				case "crossStandardCalculationTemplateID":
					return "CrossStandardCalculationTemplateID";
				case "jobID":
					return "JobID";
				case "sampleID":
					return "SampleID";
				case "flags":
					return "Flags";
				case "locationID":
					return "LocationID";                    
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";

                // An unknown name throws ArgumentException rather than being returned unchanged.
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
