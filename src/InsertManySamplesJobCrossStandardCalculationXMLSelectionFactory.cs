namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Select factory to Insert a collection of domain object <see cref="SamplesJobCrossStandardCalculation"/> 
    /// using XML.
    /// </summary>
    internal sealed class InsertManySamplesJobCrossStandardCalculationXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes a new instance of the InsertManySamplesJobCrossStandardCalculationXMLSelectionFactory class.
        /// </summary>
        public InsertManySamplesJobCrossStandardCalculationXMLSelectionFactory()
        { 
        } 
  
        /// <summary>
        /// Constructs the select command for adding all the objects of type <see cref="SamplesJobCrossStandardCalculation"/>
        /// </summary>
        /// <param name="db">The database on which to execute.</param>
        /// <param name="resultsXML">The results XML passed as a string.</param>
        /// <returns>
        /// The constructed select command, ready to be executed.
        /// </returns>
        public DbCommand ConstructSelectCommand(Database db, string resultsXML)
        {
            // The whole batch goes as one XML string parameter; this code neither checks nor
            // parses it.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertManySamplesJobCrossStandardCalculationXML");
            db.AddInParameter(dbCommand, "XML", DbType.String, resultsXML);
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
            // The comparison is case-sensitive, so only "XML" maps.
            if (dbParameter == "XML")
            {
                return "XML";
            }
            else
            {
                // Other names throw with the name as the message, not the GenericResources text
                // used elsewhere.
                throw new ArgumentException(dbParameter);
            }
        }
    }
}
