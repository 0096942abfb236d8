namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Defines common interface for classes that are supposed to 
    /// map DB stored procedure parameter names to corresponding 
    /// business entity object properties.
    /// </summary>
    public interface IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Maps the DB parameter name to corresponding business entity attribute name.
        /// </summary>
        /// <param name="dbParameter">The db parameter name.</param>
        /// <returns>Name of business entity object attribute.</returns>
        string MapDbParameterToBusinessEntityProperty(string dbParameter);
    }
}
