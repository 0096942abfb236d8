namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Globalization;
	using System.Data;
	using System.Data.Common;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;

	/// <summary>
	/// Implementation of the 'Double Dispatch pattern', as described in "Patterns of Enterprise
	/// Application Architecture" by Fowler et al; the class that's passed into the 'ConstructSelectCommand'
	/// method of the <see cref="ISelectionFactory"/> interface.
	/// </summary>
	internal class GetCostItemByCriteriaSearchIdentity
	{
		/// <summary>
		/// <para>Initialises the instance</para>
		/// </summary>
		/// <param name="jobID">Specifies a value for the Job ID.</param>
		/// <param name="costItemCategory">Specifies a value for the Cost Item Category.</param>
		/// <param name="contractID">Specifies a value for the Contract ID.</param>
		/// <param name="parentContractID">Specifies a value for the Parent Contract ID.</param>
		/// <param name="locationID">Specifies a value for the Location ID.</param>
		/// <param name="invoiceCalConfigDetailID">Specifies a value for the Invoice Cal Config Detail ID.</param>
		/// <param name="receivedByRequired">Specifies a value for the Received By Required.</param>
		/// <param name="gST">Specifies a value for the GST.</param>
		/// <param name="tableFields">Specifies a value for the TableFields.</param>
		/// <param name="tableFields2">Specifies a value for the TableFields2.</param>
		/// <param name="tableName">Specifies a value for the TableName.</param>
		/// <param name="fieldname">Specifies a value for the Fieldname.</param>
		/// <param name="fieldCount">Specifies a value for the Field Count.</param>
		public GetCostItemByCriteriaSearchIdentity(long jobID, int costItemCategory, int contractID, int parentContractID, int locationID, int? invoiceCalConfigDetailID, bool? receivedByRequired, int? gST, string tableFields, string tableFields2, string tableName, string fieldname, int? fieldCount)
		{
			this.JobID = jobID;
			this.CostItemCategory = costItemCategory;
			this.ContractID = contractID;
			this.ParentContractID = parentContractID;
			this.LocationID = locationID;
			this.InvoiceCalConfigDetailID = invoiceCalConfigDetailID;
			this.ReceivedByRequired = receivedByRequired;
			this.GST = gST;
			this.TableFields = tableFields;
			this.TableFields2 = tableFields2;
			this.TableName = tableName;
			this.Fieldname = fieldname;
			this.FieldCount = fieldCount;
		}
		/// <summary>
		/// Property to return the Job ID value.
		/// </summary>
		public long JobID
		{
			get;
			set;
		}
		/// <summary>
		/// Property to return the Cost Item Category value.
		/// </summary>
		public int CostItemCategory
		{
			get;
			set;
		}
		/// <summary>
		/// Property to return the Contract ID value.
		/// </summary>
		public int ContractID
		{
			get;
			set;
		}
		/// <summary>
		/// Property to return the Parent Contract ID value.
		/// </summary>
		public int ParentContractID
		{
			get;
			set;
		}
		/// <summary>
		/// Property to return the Location ID value.
		/// </summary>
		public int LocationID
		{
			get;
			set;
		}
		/// <summary>
		/// Property to return the Invoice Cal Config Detail ID value.
		/// </summary>
		public int? InvoiceCalConfigDetailID
		{
			get;
			set;
		}
		/// <summary>
		/// Property to return the Received By Required value.
		/// </summary>
		public bool? ReceivedByRequired
		{
			get;
			set;
		}
		/// <summary>
		/// Property to return the GST value.
		/// </summary>
		public int? GST
		{
			get;
			set;
		}
		/// <summary>
		/// Property to return the TableFields value.
		/// </summary>
		public string TableFields
		{
			get;
			set;
		}
		/// <summary>
		/// Property to return the TableFields2 value.
		/// </summary>
		public string TableFields2
		{
			get;
			set;
		}
		/// <summary>
		/// Property to return the TableName value.
		/// </summary>
		public string TableName
		{
			get;
			set;
		}
		/// <summary>
		/// Property to return the Fieldname value.
		/// </summary>
		public string Fieldname
		{
			get;
			set;
		}
		/// <summary>
		/// Property to return the Field Count value.
		/// </summary>
		public int? FieldCount
		{
			get;
			set;
		}
	}
}
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Globalization;
	using System.Data;
	using System.Data.Common;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;

	/// <summary>
	/// <para>
	/// Provides an implementation of the creation of data store specific objects that is required
	/// to get all records for <see cref="InvoiceDetail"/>.
	/// </para>
	/// </summary>
	/// <remarks>
	/// <para>
	/// The DORNEVIO data access layer generator was used to autogenerate code for this class. Please refer to
	/// the class documentation for the <see cref="RepositoryGenerator"/> class to get details of the
	/// code generator default strategy that was employed to produce the code given below.
	/// </para>
	/// </remarks>
	internal sealed class GetCostItemByCriteriaSelectionFactory : ISelectionFactory<GetCostItemByCriteriaSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// <para>
		/// Constructs a <see cref="DbCommand"/> for querying records
		/// based on a <paramref name="domainObject"/> object.
		/// </para>
		/// </summary>
		/// <param name="db">
		/// <see cref="Database"/> against which set and select statements need to be executed.
		/// </param>
		/// <param name="domainObject">
		/// Uses an instance of the <see cref="GetCostItemByCriteriaSearchIdentity"/> class as
		/// the basis for constructing database commands.
		/// </param>
		/// <returns>
		/// A database command for querying for a record in the data store.
		/// </returns>
		[System.CodeDom.Compiler.GeneratedCode("DORNEVIO", "1.2")]
		public DbCommand ConstructSelectCommand(Database db, GetCostItemByCriteriaSearchIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetCostItemByCriteria");
			db.AddInParameter(dbCommand, "jobID", DbType.Int64, domainObject.JobID);
			db.AddInParameter(dbCommand, "costItemCategory", DbType.Int32, domainObject.CostItemCategory);
			db.AddInParameter(dbCommand, "contractID", DbType.Int32, domainObject.ContractID);
			db.AddInParameter(dbCommand, "parentContractID", DbType.Int32, domainObject.ParentContractID);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(dbCommand, "invoiceCalConfigDetailID", DbType.Int32, domainObject.InvoiceCalConfigDetailID);
			db.AddInParameter(dbCommand, "receivedByRequired", DbType.Boolean, domainObject.ReceivedByRequired);
			db.AddInParameter(dbCommand, "gST", DbType.Int32, domainObject.GST);
			db.AddInParameter(dbCommand, "tableFields", DbType.String, domainObject.TableFields);
			db.AddInParameter(dbCommand, "tableFields2", DbType.String, domainObject.TableFields2);
			db.AddInParameter(dbCommand, "tableName", DbType.String, domainObject.TableName);
			db.AddInParameter(dbCommand, "fieldname", DbType.String, domainObject.Fieldname);
			db.AddInParameter(dbCommand, "fieldCount", DbType.Int32, domainObject.FieldCount);
			return dbCommand;
		}

		/// <summary>
		/// <para>
		/// Maps database stored procedure or query parameter names to business entity property names that they're related to.
		/// </para>
		/// </summary>
		/// <param name="dbParameter">A database parameter name.</param>
		/// <returns>
		/// <para>
		/// A business entity property name that matches the specified <paramref name="dbParameter"/>.
		/// </para>
		/// </returns>
		/// <exception cref="ArgumentException">
		/// <para>
		/// Thrown when the specified <paramref name="dbParameter"/> cannot be mapped back to a business entity property.
		/// </para>
		/// </exception>
		[System.CodeDom.Compiler.GeneratedCode("DORNEVIO", "1.2")]
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "jobID":
					return "JobID";
				case "costItemCategory":
					return "CostItemCategory";
				case "contractID":
					return "ContractID";
				case "parentContractID":
					return "ParentContractID";
				case "locationID":
					return "LocationID";
				case "invoiceCalConfigDetailID":
					return "InvoiceCalConfigDetailID";
				case "receivedByRequired":
					return "ReceivedByRequired";
				case "gST":
					return "GST";
				case "tableFields":
					return "TableFields";
				case "tableFields2":
					return "TableFields2";
				case "tableName":
					return "TableName";
				case "fieldname":
					return "Fieldname";
				case "fieldCount":
					return "FieldCount";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
