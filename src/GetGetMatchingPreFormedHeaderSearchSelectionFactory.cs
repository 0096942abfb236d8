using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Builds the command for the GetMatchingPreformedHeader procedure from a
	/// GetGetMatchingPreFormedHeaderIdentity and maps procedure parameter names back to property
	/// names.
	/// </summary>
	[ExcludeFromCodeCoverage]
	internal sealed class GetGetMatchingPreFormedHeaderSearchSelectionFactory : 
		ISelectionFactory<GetGetMatchingPreFormedHeaderIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructs the select command.
		/// </summary>
		/// <param name="db">The database.</param>
		/// <param name="domainObject">The identity domain object.</param>
		/// <returns>A database specific select command.</returns>
		public DbCommand ConstructSelectCommand(Database db, GetGetMatchingPreFormedHeaderIdentity domainObject)
		{
			// Parameters are added by name, so each name must match the procedure's declared
			// parameter.
			DbCommand dbCommand = db.GetStoredProcCommand("GetMatchingPreformedHeader");
						
			// The identity values are nullable; a null is passed through as the parameter value,
			// and how it is matched is decided by the procedure.
			db.AddInParameter(dbCommand, "LocationID", DbType.Int32, domainObject.LocationID);
						
			// The parameter is spelled WorktypeID while the identity property is WorkTypeID.
			db.AddInParameter(dbCommand, "WorktypeID", DbType.Int32, domainObject.WorkTypeID);
						
			db.AddInParameter(dbCommand, "ClientID", DbType.Int32, domainObject.ClientID);
						
			db.AddInParameter(dbCommand, "SiteID", DbType.Int32, domainObject.SiteID);
						
			db.AddInParameter(dbCommand, "CoalTypeID", DbType.Int32, domainObject.CoalTypeID);
						
			db.AddInParameter(dbCommand, "Active", DbType.Boolean, domainObject.Active);
						
			return dbCommand;
		}
		
		/// <summary>
		/// Maps the db parameter to the corresponding business entity property.
		/// </summary>
		/// <param name="dbParameter">The db parameter.</param>
		/// <returns>A business entity property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Matching is case-sensitive, so "worktypeID" would fall through to the default and
			// throw.
			switch(dbParameter)
			{
				case "LocationID": return "LocationID";
				// Returns WorktypeID as written, which differs in case from the identity property
				// WorkTypeID.
				case "WorktypeID": return "WorktypeID";
				case "ClientID": return "ClientID";
				case "SiteID": return "SiteID";
				case "CoalTypeID": return "CoalTypeID";
				case "Active": return "Active";
				// Any name not listed throws ArgumentException with the rejected name as the
				// parameter name.
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}						
		}
	}
}
