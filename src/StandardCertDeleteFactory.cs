using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{  
	/// <summary>
	/// Defines an implementation of <see cref="IDeleteFactory<TDomainObject>" />, which constructs
	/// the SQL command required to delete the a specified <see cref="StandardCert"/>
	/// from the LIMS_PRD database.  Also contains an implementation of the <see cref="IDbToBusinessEntityNameMapper" /> in order
	/// to parse Sql Exceptions thrown by the domain logic.
	/// </summary>
	/// 
	/// <remarks>
	/// Autogeneration Information:
	///		This factory was generated using codesmith system version 4.1 on Jun/24/2017 15:35:02PM.
	///		This class should be modified to contain a one-to-one relationship with the master table used.
	/// </remarks>
	internal sealed class StandardCertDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="StandardCertDeleteFactory" /> class.
		/// </summary>
		public StandardCertDeleteFactory()
		{}
		#endregion

		#region IDeleteFactory Members
		/// <summary>
		/// Constructs a new DbCommand in order to delete the specified StandardCert.
		/// </summary>
		/// <param name="db">Specifies the database from which we will retrieve the command.</param>
		/// <param name="StandardCertID">Specifies the ID correspondent to the StandardCert which we need to delete.</param>
		/// <returns>Returns a valid SqlCommand which when executed will delete the <see cref="StandardCert">StandardCert</see> specified by the id parameter.</returns>
		public DbCommand ConstructDeleteCommand(Database db, int StandardCertID)
		{   
			
			// Only the ID is sent; any rules about linked or dependent records are left to the
			// procedure.
			DbCommand dbcAccess = db.GetStoredProcCommand("DeleteStandardCert");
			db.AddInParameter(dbcAccess, "StandardCertID", DbType.Int32, StandardCertID);
			return dbcAccess;
		}
		#endregion
		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps the StandardCert Column "DbParameter" to Business Entity Name
		/// </summary>
		/// <param name="dbParameter">The exception parameter name within the data access layer.</param>
		/// <returns> The public Business Entity name which contains the specified Database Field.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Matches the "StandardCertID" name used on the delete command; any other name throws.
			if (dbParameter == "StandardCertID") return "StandardCertID";
			// Other names fail with an ArgumentException and do not become a validation error.
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		#endregion
	}
}
