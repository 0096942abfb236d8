namespace BraveNor.LIMS.DAL.DataAccess
{using BraveNor.LIMS.DAL.BusinessEntities;using BraveNor.LIMS.DAL.DataAccess.Generic;using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;


 /// <summary>
 /// Builds the InsertPreFormedHeaderDetail call and copies the ID produced by the database back
 /// onto the entity.
 /// </summary>
 internal sealed class  PreFormedHeaderDetailInsertFactory :IDbToBusinessEntityNameMapper, IInsertFactory<PreFormedHeaderDetail> {
	/// <summary>
	/// Initializes a new instance of the PreFormedHeaderDetailInsertFactory class.
	/// </summary>
	public PreFormedHeaderDetailInsertFactory() { }
	#region IInsertFactory<PreFormedHeaderDetail> Members
	/// <summary>
	/// Constructs a DbCommand object that will be used to insert a new PreFormedHeaderDetail Business Entity row into the database.
	/// </summary>
	/// <param name="db">The Database object that will be used for executing the command.</param>
	/// <param name="preFormedHeaderDetail">The PreFormedHeaderDetail entity instance, which will be used to initialize the parameters</param>
	/// <returns>The DbCommand object that can be used against the Database object that contains the database procedure</returns>
	public DbCommand ConstructInsertCommand(Database db, PreFormedHeaderDetail preFormedHeaderDetail)
	{
		DbCommand cmd = db.GetStoredProcCommand("InsertPreFormedHeaderDetail");
                // Each null property is still added as a parameter with no value, so the procedure
                // receives null instead of a missing argument.
                if (preFormedHeaderDetail.BelongsTo == null)
		{
			db.AddInParameter(cmd, "belongsTo", DbType.String );
		}
		else
		{
			db.AddInParameter(cmd, "belongsTo", DbType.String, preFormedHeaderDetail.BelongsTo );
		}
                if (preFormedHeaderDetail.DigestCode == null)
		{
			db.AddInParameter(cmd, "digestCode", DbType.String );
		}
		else
		{
			db.AddInParameter(cmd, "digestCode", DbType.String, preFormedHeaderDetail.DigestCode );
		}
                if (preFormedHeaderDetail.LastUpdatedBy == null)
		{
			db.AddInParameter(cmd, "lastUpdatedBy", DbType.String );
		}
		else
		{
			db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, preFormedHeaderDetail.LastUpdatedBy );
		}
                 // LastUpdatedOn, PreFormedHeaderID and RecordID are passed as given, with no null
                 // branch.
                 db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, preFormedHeaderDetail.LastUpdatedOn );
		 // preFormedHeaderDetailID is an output parameter. SetNewID reads it back after the
		 // command runs, so the names must stay identical.
		 db.AddOutParameter (cmd, "preFormedHeaderDetailID", DbType.Int32, preFormedHeaderDetail.PreFormedHeaderDetailID );
                if (preFormedHeaderDetail.PreFormedHeaderDetailTypeID == null)
		{
			db.AddInParameter(cmd, "preFormedHeaderDetailTypeID", DbType.Int32);
		}
		else
		{
			db.AddInParameter(cmd, "preFormedHeaderDetailTypeID", DbType.Int32, preFormedHeaderDetail.PreFormedHeaderDetailTypeID);
		}
                // The parameter name "CatchWeight" is capitalised, unlike the other parameters; the
                // mapper uses the same spelling.
                if (preFormedHeaderDetail.CatchWeight == null)
		{
			// CatchWeight is sent as DbType.Currency, although the readers in this folder read it
			// back with GetDecimal.
			db.AddInParameter(cmd, "CatchWeight", DbType.Currency);
		}
		else
		{
			db.AddInParameter(cmd, "CatchWeight", DbType.Currency, preFormedHeaderDetail.CatchWeight);
		}
                if (preFormedHeaderDetail.Product == null)
		{
			db.AddInParameter(cmd, "product", DbType.String );
		}
		else
		{
			db.AddInParameter(cmd, "product", DbType.String, preFormedHeaderDetail.Product );
		}
			 db.AddInParameter (cmd, "preFormedHeaderID", DbType.Int32, preFormedHeaderDetail.PreFormedHeaderID );
			 db.AddInParameter (cmd, "recordID", DbType.Int32, preFormedHeaderDetail.RecordID );
                if (preFormedHeaderDetail.InvoiceGroupID == null)
		{
			db.AddInParameter(cmd, "invoiceGroupID", DbType.Int32);
		}
		else
		{
			db.AddInParameter(cmd, "invoiceGroupID", DbType.Int32, preFormedHeaderDetail.InvoiceGroupID);
		}
                if (preFormedHeaderDetail.InvoiceBasis == null)
		{
			db.AddInParameter(cmd, "invoiceBasis", DbType.String );
		}
		else
		{
			db.AddInParameter(cmd, "invoiceBasis", DbType.String, preFormedHeaderDetail.InvoiceBasis );
		}
                if (preFormedHeaderDetail.DetailDesc == null)
		{
			db.AddInParameter(cmd, "detailDesc", DbType.String );
		}
		else
		{
			db.AddInParameter(cmd, "detailDesc", DbType.String, preFormedHeaderDetail.DetailDesc );
		}
                if (preFormedHeaderDetail.StandardRevNo == null)
		{
			db.AddInParameter(cmd, "standardRevNo", DbType.String );
		}
		else
		{
			db.AddInParameter(cmd, "standardRevNo", DbType.String, preFormedHeaderDetail.StandardRevNo );
		}
                // SequenceNo and RetestCount are sent as Int16, matching the GetInt16 reads in the
                // row factories.
                if (preFormedHeaderDetail.SequenceNo == null)
		{
			db.AddInParameter(cmd, "sequenceNo", DbType.Int16);
		}
		else
		{
			db.AddInParameter(cmd, "sequenceNo", DbType.Int16, preFormedHeaderDetail.SequenceNo);
		}
                if (preFormedHeaderDetail.RetestCount == null)
		{
			db.AddInParameter(cmd, "retestCount", DbType.Int16);
		}
		else
		{
			db.AddInParameter(cmd, "retestCount", DbType.Int16, preFormedHeaderDetail.RetestCount);
		}
		return cmd;
	}
	/// <summary>
	/// Sets the new Preformedheaderdetailid on the Preformedheaderdetail entity instance by
	/// retrieving its value from the database store procedure.
	/// </summary>
	/// <param name="db">The Database object that will be used for executing the command.</param>
	/// <param name="command">The Database Command object holding the return value.</param>
	/// <param name="preFormedHeaderDetail">The Preformedheaderdetail entity instance, which will be used to initialize the parameters</param>
	public void SetNewID(Database db, DbCommand command, PreFormedHeaderDetail preFormedHeaderDetail)
	{
		// This must run only after the command has executed; the direct int cast throws if the
		// output value is DBNull.
		int newID = (int)db.GetParameterValue(command, "preFormedHeaderDetailID" );
		preFormedHeaderDetail.PreFormedHeaderDetailID = newID;
	}


	#endregion
	#region IDbToBusinessEntityNameMapper Members

	/// <summary>
	/// Maps the name of a DbParameter to a Model.PreFormedHeaderDetail property.
	/// </summary>
	/// <param name="dbParameter">The DbParameter name.</param>
	/// <returns>The mapped PreFormedHeaderDetail property name.</returns>
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		// preFormedHeaderDetailID has no case here, so mapping that parameter name throws
		// ArgumentException.
		switch (dbParameter)
		{
			case "belongsTo":
				return "BelongsTo";
			case "digestCode":
				return "DigestCode";
			case "lastUpdatedBy":
				return "LastUpdatedBy";
			case "lastUpdatedOn":
				return "LastUpdatedOn";
			case "preFormedHeaderDetailTypeID":
				return "PreFormedHeaderDetailTypeID";
			case "preFormedHeaderID":
				return "PreFormedHeaderID";
			case "CatchWeight":
				return "CatchWeight";
			case "recordID":
				return "RecordID";
			case "product":
				return "Product";
			case "invoiceGroupID":
				return "InvoiceGroupID";
			case "invoiceBasis":
				return "InvoiceBasis";
			case "detailDesc":
				return "DetailDesc";
			case "standardRevNo":
				return "StandardRevNo";
			case "sequenceNo":
				return "SequenceNo";
			case "retestCount":
				return "RetestCount";
		 		default:
			{
				throw new ArgumentException(string.Format( CultureInfo.CurrentCulture, GenericResources.InvalidParameterName) , dbParameter);
			}
		}
	}


	#endregion
}
}
