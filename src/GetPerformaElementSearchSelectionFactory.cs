using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A command object for the  GetPerformaElementSearch stored procedure.
    /// </summary>
    internal sealed class GetPerformaElementSearchSelectionFactory : ISelectionFactory<GetPerformaElementSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetPerformaElementSearchIdentity> Members

        #region Constructors
        /// <summary>
        /// Creates an instance of a GetPerformaElementSearchSelectionFactory
        /// </summary>
        public GetPerformaElementSearchSelectionFactory()
            : base()
        {

        }
        #endregion

        /// <summary>
        /// Constructs the command whose results will populate the given business domain object.
        /// </summary>
        /// <param name="db">The database that will be used to create the command.</param>
        /// <param name="domainObject">An identity object that specifies the criteria to be used to populate the target object.</param>
        /// <returns>A command that will return one or more business objects of the expected type.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetPerformaElementSearchIdentity domainObject)
        {    
		    // Each identity value is sent even when it is null, so the procedure sees every filter
		    // and treats a null as unset.
		    DbCommand cmd = db.GetStoredProcCommand("GetPerformaElementSearch");
            
            db.AddInParameter(cmd, "performaID", DbType.Int32, domainObject.PerformaID);
            db.AddInParameter(cmd, "elementID", DbType.Int32, domainObject.ElementID);
            db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
            // These parameter names are all lower-case, unlike the element insert and update
            // commands, and the mapper below must use the same spelling.
            db.AddInParameter(cmd, "digestcode", DbType.String, domainObject.DigestCode);
            db.AddInParameter(cmd, "analysiscode", DbType.String, domainObject.AnalysisCode);
            db.AddInParameter(cmd, "elementName", DbType.String, domainObject.ElementName);
            db.AddInParameter(cmd, "elementSymbol", DbType.String, domainObject.ElementSymbol);
            db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);

		    return cmd;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the name of the database parameter to the business entity property.
        /// </summary>
        /// <param name="dbParameter">Name of the database parameter.</param>
        /// <returns>The associated business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // performaID and pageSize have no case here, so a rule breach naming either one ends
            // in an ArgumentException.
            switch (dbParameter)
            {
                case "locationID":
                    return "LocationID";

                case "elementID":
                    return "ElementID";

                case "digestcode":
                    return "Digestcode";

                case "analysiscode":
                    return "Analysiscode";

                case "elementName":
                    return "ElementName";

                case "elementSymbol":
                    return "ElementSymbol";

                case "flags":
                    return "Flags";

                case "currentPage":
                    return "CurrentPage";

                case "sortBy":
                    return "SortBy";

                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
		   
        }

        #endregion
    }
}
