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
	///     prior to calling a stored procedure (deleteStandardSetDetail). Also provides a method to map database (stored
	///     procedure) parameter names to business entity property names
	/// </summary>
	/// <remarks>
	///    This Delete Factory assumes the existence of a SP, deleteStandardSetDetail, which has a single in parameter:
	///
	///   @standardSetDetailID INT - in
	///
	///    It is assumed the stored procedure merely deletes a row in a table and raises an error/exception if it fails. Otherwise the StandardSetDetail 
	///    is considered to be successfully deleted.
	///
	/// </remarks>
	internal sealed class StandardSetDetailDeleteFactory:IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
        public StandardSetDetailDeleteFactory()
        {
        }

        /// <summary>
        /// Deletes by the detail's own key. The procedure is expected to raise an error on failure;
        /// otherwise the delete is taken as successful.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int standardSetDetailID)
        {
            DbCommand deleteCommand = db.GetStoredProcCommand("DeleteStandardSetDetail");
            db.AddInParameter(deleteCommand, "standardSetDetailID", DbType.Int32, standardSetDetailID);
            return deleteCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "standardSetDetailID":
                    // Returns the lowercase parameter spelling unchanged.
                    return "standardSetDetailID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
	}
}
