using System;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///     Factory that provides a method to construct a delete command populated with identifying data
	///     prior to calling a stored procedure (DeleteStandardSetDetailExtended). Also provides a method to map database (stored
	///     procedure) parameter names to business entity property names
	/// </summary>
	/// <remarks>
	///    This Delete Factory assumes the existence of a SP, DeleteStandardSetDetailExtended, which has the following in parameters:
	///
	///   @standardSetID INT - in
	///   @standardID INT - in
	///
	///    It is assumed the stored procedure merely deletes a row in a table and raises an error/exception if it fails. Otherwise the StandardSetDetail 
	///    is considered to be successfully deleted.
	///
	/// </remarks>
	internal sealed class StandardSetDetailDeleteFactoryExtended:IDeleteFactory<DeleteStandardSetDetailIdentity>, IDbToBusinessEntityNameMapper
	{
        public StandardSetDetailDeleteFactoryExtended()
        {
        }

        /// <summary>
        /// Deletes by the pair of set ID and standard ID instead of by the detail key, so it can
        /// remove a standard from a set without knowing the detail ID.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, DeleteStandardSetDetailIdentity domainObject)
        {
            DbCommand deleteCommand = db.GetStoredProcCommand("DeleteStandardSetDetailExtended");
            db.AddInParameter(deleteCommand, "standardSetID", DbType.Int32, domainObject.StandardSetID);
            db.AddInParameter(deleteCommand, "standardID", DbType.Int32, domainObject.StandardID);
            return deleteCommand;
        }

        /// <summary>
        /// Both parameters map to the PascalCase property names on the identity, so validation
        /// errors name real properties.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "standardSetID":
                    return "StandardSetID";
                case "standardID":
                    return "StandardID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
	}
}
