using System;
using System.Linq;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{  
	/// <summary>
	/// Defines an implementation of <see cref="ISelectionFactory{TDomainObject}" /> to construct
	/// the SQL command required to load a bulk set of StandardCert from the LIMS_PRD database.
	/// Also contains an implementation of the <see cref="IDbToBusinessEntityNameMapper" /> in order
	/// to parse Sql Exceptions thrown by the domain logic.
	/// </summary>
	/// 
	/// <remarks>
	/// Autogeneration Information:
	///		This factory was generated using codesmith system version 4.1 on Jun/24/2017 15:35:01PM.
	///		This class should be modified to contain a one-to-one relationship with the master table used.
	/// </remarks>
	internal sealed class GetStandardCertSearchSelectionFactory : ISelectionFactory<GetStandardCertSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region Constructors		
		/// <summary>
		/// Initializes a new instance of the <see cref="GetStandardCertSearchSelectionFactory" /> class.
		/// </summary>
		public GetStandardCertSearchSelectionFactory()
		{}		
		#endregion

		#region ISelectionFactory Members
		/// <summary>
		/// Constructs a new DbCommand in order to retrieve a many set of StandardCert
		/// </summary>
		/// <param name="db">Specifies the database from which we will retrieve the command.</param>
		/// <param name="_getStandardCertSearchIdentity">Specifies the criteria to use in the filtering of the selection.</param>
		/// <returns>Returns a valid SqlCommand which when executed will return many <see cref="StandardCert">StandardCert</see> objects.</returns>
		public DbCommand ConstructSelectCommand(Database db, GetStandardCertSearchIdentity _getStandardCertSearchIdentity)
		{

			// Every criterion is always added, even when null, so the procedure receives its full
			// parameter list on each call.
			DbCommand dbcAccess = db.GetStoredProcCommand("GetStandardCertSearch");
			// Parameter names are lower camel case here, unlike the single-ID commands, and must
			// match the names in the mapper below.
			db.AddInParameter(dbcAccess, "standardCertID",  DbType.Int32, _getStandardCertSearchIdentity.StandardCertID);
			db.AddInParameter(dbcAccess, "standardID",  DbType.Int32, _getStandardCertSearchIdentity.StandardID);
			db.AddInParameter(dbcAccess, "standardCertNo",  DbType.String, _getStandardCertSearchIdentity.StandardCertNo);
			db.AddInParameter(dbcAccess, "standardCertDesc",  DbType.String, _getStandardCertSearchIdentity.StandardCertDesc);
			// SequenceNo is sent as Int16 to match the short property and the smallint read back
			// in the row mapping.
			db.AddInParameter(dbcAccess, "sequenceNo",  DbType.Int16, _getStandardCertSearchIdentity.SequenceNo);
			db.AddInParameter(dbcAccess, "receivedDate",  DbType.DateTime,_getStandardCertSearchIdentity.ReceivedDate);
			db.AddInParameter(dbcAccess, "inServiceDate",  DbType.DateTime,_getStandardCertSearchIdentity.InServiceDate);
			db.AddInParameter(dbcAccess, "disposalDate",  DbType.DateTime,_getStandardCertSearchIdentity.DisposalDate);
			db.AddInParameter(dbcAccess, "linkedStandardCertID",  DbType.Int32, _getStandardCertSearchIdentity.LinkedStandardCertID);
			db.AddInParameter(dbcAccess, "flags",  DbType.Int32, _getStandardCertSearchIdentity.Flags);
			// Paging and sorting travel with the filters in the same call, so one round trip
			// returns only the requested page.
			db.AddInParameter(dbcAccess, "currentPage",  DbType.Int32, _getStandardCertSearchIdentity.CurrentPage);
			db.AddInParameter(dbcAccess, "pageSize",  DbType.Int32, _getStandardCertSearchIdentity.PageSize);
			db.AddInParameter(dbcAccess, "sortBy",  DbType.String, _getStandardCertSearchIdentity.SortBy);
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
			// The keys must be the exact lower camel case names used in the command above; a
			// database error naming any other parameter ends in an ArgumentException.
			switch (dbParameter)
			{
				case "standardCertID": return "StandardCertID";
				case "standardID": return "StandardID";
				case "standardCertNo": return "StandardCertNo";
				case "standardCertDesc": return "StandardCertDesc";
				case "sequenceNo": return "SequenceNo";
				case "receivedDate": return "ReceivedDate";
				case "inServiceDate": return "InServiceDate";
				case "disposalDate": return "DisposalDate";
				case "linkedStandardCertID": return "LinkedStandardCertID";
				case "flags": return "Flags";
				case "currentPage": return "CurrentPage";
				case "pageSize": return "PageSize";
				case "sortBy": return "SortBy"; 
			// An unknown name throws instead of returning null, so a validation error on an
			// unmapped parameter surfaces as an ArgumentException rather than a business message.
			default: throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
	}
}
