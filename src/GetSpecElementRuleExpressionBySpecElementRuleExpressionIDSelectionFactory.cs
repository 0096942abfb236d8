using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Represents a select factory for the GetSpecElementRuleExpressionBySpecElementRuleExpressionID method.
    /// </summary>
    internal sealed class GetSpecElementRuleExpressionBySpecElementRuleExpressionIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper {
        /// <summary>
        /// Returns a SelectCommand to retrieve a valid SpecElementRuleExpression object.
        /// </summary>
        /// <param name="db">A valid Database object for building the DbCommand object</param>
        /// <param name="SpecElementRuleExpressionID">SpecElementRuleExpressionID of the SpecElementRuleExpression being requested</param>
        /// <returns>A SelectCommand DbCommand</returns>
        public DbCommand ConstructSelectCommand( Database db, int SpecElementRuleExpressionID ) {
            DbCommand selectCommand = db.GetStoredProcCommand("GetSpecElementRuleExpressionBySpecElementRuleExpressionID");
            // The parameter name here is in PascalCase, unlike the camelCase names in the update
            // factory. The mapper below only accepts this exact spelling.
            db.AddInParameter( selectCommand, ("SpecElementRuleExpressionID"),
                                DbType.Int32,
                                SpecElementRuleExpressionID );
            return selectCommand;
        }

        /// <summary>
        /// Maps a database parameter to a BusinessEntity property
        /// </summary>	
        /// <param name="dbParameter">A valid database parameter</param>
        /// <returns>A valid BusinessEntity property</returns>
        public string MapDbParameterToBusinessEntityProperty( string dbParameter ) {
            // Only the one parameter this command sends is mapped. Any other name throws
            // ArgumentException.
            if (dbParameter == "SpecElementRuleExpressionID") return "SpecElementRuleExpressionID";

            throw new ArgumentException(
                string.Format( System.Globalization.CultureInfo.CurrentCulture,
                    Generic.GenericResources.InvalidParameterName ),
                dbParameter );
        }
    }
}
