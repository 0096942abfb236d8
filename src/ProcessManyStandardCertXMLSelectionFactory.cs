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
	/// Defines an implementation of <see cref="ISelectionFactory<string>" /> which constructs the
	/// SQL command containing the parameters required to process data for many <see cref="StandardCert"/>.
	/// Also contains an implementation of the <see cref="IDbToBusinessEntityNameMapper" /> in order
	/// to parse Sql Exceptions thrown by the domain logic.
	/// </summary>
	/// 
	/// <remarks>
	/// Autogeneration Information:
	///		This factory was generated using codesmith system version 4.1 on Jun/24/2017 15:35:02PM.
	///		This class should be modified to contain a one-to-one relationship with the master table used.
	/// </remarks>
	internal sealed class ProcessManyStandardCertXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ProcessManyStandardCertXMLSelectionFactory" /> class.
		/// </summary>
		public ProcessManyStandardCertXMLSelectionFactory()
		{}
		
		#endregion

		#region ISelectionFactory Members
		/// <summary>
		/// Constructs a new DbCommand in order to process the specified StandardCert XML
		/// </summary>
		/// <param name="db">Specifies the database from which we will retrieve the command.</param>
		/// <param name="itemXML">Specifies the XML of the StandardCert items we wish to process.</param>
		/// <returns>Returns a valid SqlCommand which when executed will return many <see cref="StandardCert">StandardCert</see> objects.</returns>
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			
			// The whole batch goes as a single string parameter, so the size of the XML decides
			// the size of the command.
			DbCommand dbcAccess = db.GetStoredProcCommand("ProcessManyStandardCertXML");
			// DbType.String sends the XML as Unicode text; parsing it is left to the procedure.
			db.AddInParameter(dbcAccess, "XML", DbType.String, itemXML);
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
			// Only "XML" is mapped, matching the single parameter on the command.
			if(dbParameter == "XML") { return "XML"; }
			// Unlike the other mappers, the parameter name itself is the exception message here,
			// with no formatted resource text.
			throw new ArgumentException(dbParameter);
		}
		#endregion
	}
}
