using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Represents a select factory for the GetAllFromSpecElementRuleExpression method.
    /// </summary>
    internal sealed class GetAllFromSpecElementRuleExpressionSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper {
        /// <summary>
        /// Returns a SelectCommand to retrieve multiple SpecElementRuleExpression.
        /// </summary>
        /// <param name="db">A valid Database object for building the DbCommand object</param>
        /// <param name="nullableIdentity"></param>
        /// <returns>A SelectCommand DbCommand</returns>
        public DbCommand ConstructSelectCommand( Database db, NullableIdentity nullableIdentity ) {
            // The procedure takes no parameters, so the identity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromSpecElementRuleExpression");
        }

        /// <summary>
        /// Maps a database parameter to a BusinessEntity property
        /// </summary>	
        /// <param name="dbParameter">A valid database parameter</param>
        /// <returns>A valid BusinessEntity property</returns>
        public string MapDbParameterToBusinessEntityProperty( string dbParameter ) {
            // This command sends no parameters, so any name passed in is rejected with an error.
            throw new ArgumentException(
                string.Format( System.Globalization.CultureInfo.CurrentCulture,
                    Generic.GenericResources.InvalidParameterName ),
                dbParameter );
        }
    }
}
