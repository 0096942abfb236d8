namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Selection factory for the 
    /// <see cref="InstrumentRun"/> class.
    /// </summary>
    internal sealed class GetInstrumentRunByInstrumentRunIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="GetInstrumentRunByInstrumentRunIDSelectionFactory" /> class.
        /// </summary>
        public GetInstrumentRunByInstrumentRunIDSelectionFactory()
        {
        }

        /// <summary>
        /// Constructs a selection command that can be used to 
        /// retrieve an instance of an <see cref="InstrumentRun"/> entity from the database.
        /// </summary>
        /// <param name="db">A reference to the LIMSDAL database.</param>
        /// <param name="instrumentRunID">is used to load an <see cref="InstrumentRun"/> entity.</param>
        /// <returns>
        /// A <see cref="DbCommand"/> used as a selection command for loading the
        /// <see cref="InstrumentRun"/> entity.
        /// </returns>
        public DbCommand ConstructSelectCommand(Database db, int instrumentRunID)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetInstrumentRunByInstrumentRunID");
            // The parameter name must match the procedure's declared parameter.
            db.AddInParameter(selectCommand, "instrumentRunID", DbType.Int32, instrumentRunID);
            return selectCommand;
        }

        /// <summary>
        /// Provides a name mapping for the query SP command parameters. This 
        /// mapping captures the differences between the parameter names in the 
        /// database and the related <see cref="InstrumentRun"/> 
        /// business entity property names.
        /// </summary>
        /// <param name="dbParameter">The database query command's parameter
        /// name for which to return a corresponding <see cref="InstrumentRun"/> 
        /// business entity property name.</param>
        /// <returns> The name of the <see cref="InstrumentRun" /> property that the db param maps to.</returns>
        /// <exception cref="ArgumentException">
        /// Thrown whenever <i>dbParameter</i> is not a valid 
        /// query command parameter name.
        /// </exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "instrumentRunID")
            {
                // Returns the camel-case name, which differs from the InstrumentRunID property
                // name used elsewhere.
                return "instrumentRunID";
            }

            // Any name other than instrumentRunID throws ArgumentException.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                    GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
