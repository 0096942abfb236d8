/*
 * Builds the GetInvoiceCalConfigDetailSearch stored procedure command from a
 * GetInvoiceCalConfigDetailSearchIdentity. All eight parameters are added on every call, whether
 * or not a value is set. Each parameter name is then mapped back to the identity property it came
 * from, so a validation error raised by the procedure can name the property at fault.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Generic = BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetInvoiceCalConfigDetailSearchSelectionFactory : ISelectionFactory<GetInvoiceCalConfigDetailSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		public DbCommand ConstructSelectCommand(Database db, GetInvoiceCalConfigDetailSearchIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetInvoiceCalConfigDetailSearch");
    
            // Nullable properties are passed straight through without a null check. The insert and
            // update factories differ here: they add a parameter without a value when a property
            // is null.
            db.AddInParameter(dbCommand, "invoiceCalConfigDetailID", DbType.Int32, domainObject.InvoiceCalConfigDetailID);
    
            db.AddInParameter(dbCommand, "invoiceCalConfigID", DbType.Int32, domainObject.InvoiceCalConfigID);
    
            db.AddInParameter(dbCommand, "invoiceCalConfigDetailName", DbType.String, domainObject.InvoiceCalConfigDetailName);
    
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
    
            db.AddInParameter(dbCommand, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
    
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
    
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
    
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
    
			return dbCommand;
		}

		#endregion		
		#region IDbToBusinessEntityNameMapper Members
	
		/// <summary>
		/// Every parameter added above has a case here. A parameter added without a case makes a
		/// validation error on it throw ArgumentException instead of naming a property.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
                case "invoiceCalConfigDetailID":
                    return "InvoiceCalConfigDetailID";
                case "invoiceCalConfigID":
                    return "InvoiceCalConfigID";
                case "invoiceCalConfigDetailName":
                    return "InvoiceCalConfigDetailName";
                case "flags":
                    return "Flags";
                case "flagsOperator":
                    return "FlagsOperator";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}
	
		#endregion 
	}
}
