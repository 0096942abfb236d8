/*
 * Builds the command for the GetChartDataSearch stored procedure from a
 * GetChartDataSearchIdentity, and maps that procedure's parameter names back to the identity's
 * property names. ConstructSelectCommand adds one input parameter for each identity property,
 * covering the filters and the CurrentPage, PageSize and SortBy values. It then returns the
 * command without running it. MapDbParameterToBusinessEntityProperty does the reverse lookup, from
 * the lowercase-initial parameter names used here to the property names. Both methods must
 * therefore list exactly the same names.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;


    /// <summary>
	/// Implements the <see cref="ISelectionFactory<TDataEntityKey>"/> interface in order to perform a query
	/// operation against the data tier.
	/// </summary>
    sealed class GetChartDataSearchSelectionFactory : ISelectionFactory<GetChartDataSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<GetChartDataSearch> Members

		/// <summary>
		/// Constructs the <see cref="DbCommand"/> that represents a call to the
		/// GetChartDataSearch stored procedure.
		/// </summary>
		/// <param name="db">A valid <see cref="Database"/> object that will be used to construct the
		/// command object.</param>
		/// <returns>A configured <see cref="DbCommand"/> object.</returns>

                
        
        public DbCommand ConstructSelectCommand(Database db, GetChartDataSearchIdentity domainObject)
        {
			// Creating the command only names the procedure; nothing is sent to the database here,
			// and running the command is left to the caller.
			DbCommand command = db.GetStoredProcCommand("GetChartDataSearch");

			// Each parameter name must match a case label in the mapper below; if a name is
			// changed here but not there, the mapper throws when asked about it.
			db.AddInParameter(command, "chartDataID", DbType.Int64, domainObject.ChartDataID);
			db.AddInParameter(command, "chartSetID", DbType.Int64, domainObject.ChartSetID);
			// Unset filters are not replaced by defaults here, so a null string or an empty
			// nullable goes to the procedure as null, and the procedure decides what a null filter
			// means.
			db.AddInParameter(command, "dataName", DbType.String, domainObject.DataName);
			db.AddInParameter(command, "sequence", DbType.Int32, domainObject.Sequence);
			db.AddInParameter(command, "reportedName", DbType.String, domainObject.ReportedName);
			db.AddInParameter(command, "elementSymbol", DbType.String, domainObject.ElementSymbol);
			db.AddInParameter(command, "digestCode", DbType.String, domainObject.DigestCode);
			db.AddInParameter(command, "schemeID", DbType.Int32, domainObject.SchemeID);
			db.AddInParameter(command, "diplayValueFormat", DbType.String, domainObject.DiplayValueFormat);
			db.AddInParameter(command, "unitID", DbType.Int32, domainObject.UnitID);
			db.AddInParameter(command, "displayTransformValueFormat", DbType.String, domainObject.DisplayTransformValueFormat);
			db.AddInParameter(command, "displayPTValueFormat", DbType.String, domainObject.DisplayPTValueFormat);
			db.AddInParameter(command, "displayDeltaValueFormat", DbType.String, domainObject.DisplayDeltaValueFormat);
			db.AddInParameter(command, "displayEWMAValueFormat", DbType.String, domainObject.DisplayEWMAValueFormat);
			db.AddInParameter(command, "dataInstance", DbType.Int32, domainObject.DataInstance);
			db.AddInParameter(command, "transformExpression", DbType.String, domainObject.TransformExpression);
			// DivisionID is sent as DbType.Int16 to match the identity's Int16? property;
			// GetChartDataSearchFactory reads it back with GetInt16.
			db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
			// Active is nullable, so a search can leave it unset instead of being forced to true
			// or false.
			db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
			// CurrentPage, PageSize and SortBy are passed the same way as the filters and are not
			// checked here, so a zero, negative or null page value reaches the procedure
			// unchanged.
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
			// The command holds 23 input parameters, one for each identity property, added in the
			// order listed above.
			return command;
        }
        

		#endregion
        #region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps a stored procedure parameter to a business entity property.
		/// </summary>
		/// <param name="dbParameter">The stored procedure parameter to map.</param>
		/// <returns>The matching business entity property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Matching is exact and case-sensitive, so "chartDataID" returns "ChartDataID", while
			// "ChartDataID" with a capital C falls through to the default branch.
			switch(dbParameter)
			{

                
				case "chartDataID":
					return "ChartDataID";
                

                
				case "chartSetID":
					return "ChartSetID";
                

                
				case "dataName":
					return "DataName";
                

                
				case "sequence":
					return "Sequence";
                

                
				case "reportedName":
					return "ReportedName";
                

                
				case "elementSymbol":
					return "ElementSymbol";
                

                
				case "digestCode":
					return "DigestCode";
                

                
				case "schemeID":
					return "SchemeID";
                

                
				// Both the parameter name and the property name keep the spelling
				// DiplayValueFormat, so a lookup with any other spelling reaches the default
				// branch.
				case "diplayValueFormat":
					return "DiplayValueFormat";
                

                
				case "unitID":
					return "UnitID";
                

                
				case "displayTransformValueFormat":
					return "DisplayTransformValueFormat";
                

                
				case "displayPTValueFormat":
					return "DisplayPTValueFormat";
                

                
				case "displayDeltaValueFormat":
					return "DisplayDeltaValueFormat";
                

                
				case "displayEWMAValueFormat":
					return "DisplayEWMAValueFormat";
                

                
				case "dataInstance":
					return "DataInstance";
                

                
				case "transformExpression":
					return "TransformExpression";
                

                
				case "divisionID":
					return "DivisionID";
                

                
				case "locationID":
					return "LocationID";
                

                
				case "active":
					return "Active";
                

                
				case "flags":
					return "Flags";
                

                
				// The paging and sort parameters also map to identity properties, so a name from
				// any of the 23 parameters above resolves.
				case "currentPage":
					return "CurrentPage";
                

                
				case "pageSize":
					return "PageSize";
                

                
				case "sortBy":
					return "SortBy";


				// Any name not listed, including null, ends up here; the exception carries a
				// message from GenericResources and the unmatched name as its parameter name.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
