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
	/// Defines an implementation of <see cref="ISelectionFactory<int>" /> which constructs the
	/// SQL command containing the parameters required to retrieve data for a <see cref="StandardCert"/>.
	/// Also contains an implementation of the <see cref="IDbToBusinessEntityNameMapper" /> in order
	/// to parse Sql Exceptions thrown by the domain logic.
	/// </summary>
	/// 
	/// <remarks>
	/// Autogeneration Information:
	///		This factory was generated using codesmith system version 4.1 on Jun/24/2017 15:35:02PM.
	///		This class should be modified to contain a one-to-one relationship with the master table used.
	/// </remarks>
	internal sealed class GetStandardCertByStandardCertIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="GetStandardCertByStandardCertIDSelectionFactory" /> class.
		/// </summary>
		public GetStandardCertByStandardCertIDSelectionFactory()
		{}
		
		#endregion

		#region ISelectionFactory Members
		/// <summary>
		/// Constructs a new DbCommand in order to retrieve the specified StandardCert
		/// </summary>
		/// <param name="db">Specifies the database from which we will retrieve the command.</param>
		/// <param name="StandardCertID">Specifies the ID of the specified StandardCert we wish to retrieve.</param>
		/// <returns>Returns a valid SqlCommand which when executed will return a single <see cref="DomainObject">StandardCert</see>.</returns>
		public DbCommand ConstructSelectCommand(Database db, int StandardCertID)
		{
			
			// The procedure name and the single "StandardCertID" parameter must match the stored
			// procedure exactly, since the command is bound by name.
			DbCommand dbcAccess = db.GetStoredProcCommand("GetStandardCertByStandardCertID");
			db.AddInParameter(dbcAccess, "StandardCertID", DbType.Int32, StandardCertID);
			return dbcAccess;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members
		
		/// <summary>
		/// Maps the StandardCert Column "DbParameter" to Business Entity Name
		/// </summary>
		/// <param name="dbParameter">The exception parameter name within the data access layer.</param>
		/// <returns> The public Business Entity property which contains the specified Database Field.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only "StandardCertID" is known here; any other name raised by the database causes an
			// ArgumentException instead of a validation message, so a new parameter needs a
			// matching entry.
			if(dbParameter == "StandardCertID") { return "StandardCertID"; }
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
		#endregion
	}
}
