/*
 * Builds the GetManufacturerSearch stored-procedure command from a GetManufacturerSearchIdentity
 * and maps its parameter names back to entity property names. ConstructSelectCommand adds all
 * eleven criteria, including paging and sort, as input parameters.
 * MapDbParameterToBusinessEntityProperty lets the repository's error handler name the property
 * behind a parameter that the database reports in an error.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetManufacturerSearchSelectionFactory : ISelectionFactory<GetManufacturerSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, GetManufacturerSearchIdentity domainObject)
		{
			DbCommand command = db.GetStoredProcCommand("GetManufacturerSearch");
			// Unlike the insert and update factories, nullable criteria are passed through as they
			// are, with no separate null branch; how a null filter is treated is decided by the
			// stored procedure.
			db.AddInParameter(command, "manufacturerID", System.Data.DbType.Int32, domainObject.ManufacturerID);
			db.AddInParameter(command, "manufacturerName", System.Data.DbType.String, domainObject.ManufacturerName);
			db.AddInParameter(command, "manufacturerDescription", System.Data.DbType.String, domainObject.ManufacturerDescription);
			db.AddInParameter(command, "manufacturerCode", System.Data.DbType.String, domainObject.ManufacturerCode);
			db.AddInParameter(command, "manufacturerType", System.Data.DbType.String, domainObject.ManufacturerType);
			db.AddInParameter(command, "active", System.Data.DbType.Boolean, domainObject.Active);
			db.AddInParameter(command, "locationID", System.Data.DbType.Int32, domainObject.LocationID);
			db.AddInParameter(command, "divisionID", System.Data.DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(command, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", System.Data.DbType.String, domainObject.SortBy);
			return command;
		}

		/// <summary>
		/// Parameter names start lower-case and property names upper-case; for example 'locationID'
		/// maps to 'LocationID'.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "manufacturerID":
					return "ManufacturerID";
				case "manufacturerName":
					return "ManufacturerName";
				case "manufacturerDescription":
					return "ManufacturerDescription";
				case "manufacturerCode":
					return "ManufacturerCode";
				case "manufacturerType":
					return "ManufacturerType";
				case "active":
					return "Active";
				case "locationID":
					return "LocationID";
				case "divisionID":
					return "DivisionID";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
			}
			// A name not in the list throws ArgumentException, with the name given as the
			// parameter-name argument.
			throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
