namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Globalization;
    using DataAccess.Generic;

    /// <summary>
    /// This class is responsible for creating the command object that will be fired and provide information to the EmailTemplate instance about division Id and locations id.
    /// </summary>
    internal sealed class GetEmailTemplateByDivisionAndLocationsSelectionFactory : ISelectionFactory<Tuple<short, string>>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetEmailTemplateByDivisionAndLocationsSelectionFactory"/> class.
        /// </summary>
        public GetEmailTemplateByDivisionAndLocationsSelectionFactory()
        {
        }

        /// <summary>
        /// This method creates database command with the appropriate stored procedure and parameters.
        /// </summary>
        /// <param name="db">A database object.</param>
        /// <param name="domainObject">A Tuple with the division id and the location ids in Json.</param>
        /// <returns>Returns the database command with stored procedure name and parameters.</returns>
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, Tuple<short, string> domainObject)
        {
            System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("GetEmailTemplateByDivisionIDAndLocationIDs");
            // Item1 of the tuple is the division ID and Item2 the JSON text of location IDs;
            // swapping the order in the repository's Tuple.Create would break the match.
            db.AddInParameter(cmd, "divisionID", DbType.Int16, domainObject.Item1);
            // The JSON string is passed as is; its parsing happens inside the procedure.
            db.AddInParameter(cmd, "multipleLocationIDs", DbType.String, domainObject.Item2);
            return cmd;
        }

        /// <summary>
        /// This method returns the mapped DB parameter to business entity.
        /// </summary>
        /// <param name="dbParameter">The name of the parameter as it appears in an SQL command object.</param>
        /// <returns>Returns the mapped DB parameter to business entity.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "divisionID":
                    return "DivisionID";
                case "multipleLocationIDs":
                    // MultipleLocationIDs names the JSON list of locations given to the procedure.
                    return "MultipleLocationIDs";
                default:
                    // The parameter does not exist in the database command object.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
