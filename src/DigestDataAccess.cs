using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	//
	// <summary>
	//	IDomainObjectFactory for <see cref="Digest"/>.
	// </summary>
	//
	internal class GetAllFromDigestFactory
		:IDomainObjectFactory<Digest>
	{
		//
		// <summary>
		//	Constructs an instance of type <see cref="Digest"/> from 
		//	a <see cref="IDataReader"/>.
		// </summary>
		// <param name="reader">
		//	<see cref="IDataReader"/> from which  instance of 
		//	<see cref="Digest"/> is to be constructed.
		// </param>
		//
		public Digest Construct(IDataReader reader)
		{
			// Fills a Digest from the current row of a GetAllFromDigest result. Every column named
			// here must be present in the result set, because GetOrdinal throws
			// IndexOutOfRangeException for a missing name even when the value would be null.
			Digest domainObject = new Digest();
			int ordinal;
			
			// Each column is read only when it is not DBNull. A null column therefore leaves the
			// property at whatever the Digest constructor gave it, and the typed getter is never
			// called on a null value.
			ordinal = reader.GetOrdinal("Active");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.Active = reader.GetBoolean(ordinal);
			}
			ordinal = reader.GetOrdinal("CatchWeight");
			if(!reader.IsDBNull(ordinal))
			{
				// GetDecimal requires a decimal-typed column. A float or money column that the
				// provider returns as another type makes this call throw InvalidCastException
				// rather than convert the value.
				domainObject.CatchWeight = reader.GetDecimal(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.CreatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(ordinal))
			{
				// GetDateTime returns the stored value unchanged, with no time-zone conversion
				// applied here.
				domainObject.CreatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("Description");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.Description = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("DigestCode");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.DigestCode = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("DigestName");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.DigestName = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("DigestTypeID");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.DigestTypeID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.Flags = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.LastUpdatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.LastUpdatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("LocationID");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.LocationID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("ReportTemplateID");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.ReportTemplateID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("SamplePerCell");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.SamplePerCell = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("SamplePerPage");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.SamplePerPage = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("MinCatchWeight");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.MinCatchWeight = reader.GetDecimal(ordinal);
			}
			ordinal = reader.GetOrdinal("MaxCatchWeight");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.MaxCatchWeight = reader.GetDecimal(ordinal);
			}
			ordinal = reader.GetOrdinal("CommonName");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.CommonName = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("LabelAbbr");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.LabelAbbr = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("ASMethod");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.ASMethod = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CLTReportHeader");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.CLTReportHeader = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("BatchLink");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.BatchLink = reader.GetString(ordinal);
			}
			// DivisionID is read with GetInt16, so the column must come back as a 16-bit integer.
			// An int column throws InvalidCastException on this read, and the same Int16 width is
			// used for the divisionID search and insert parameters.
			ordinal = reader.GetOrdinal("DivisionID");
			if(!reader.IsDBNull(ordinal))
			{
				// This is the only field read as a short, and it must stay in step with the Int16
				// parameters declared elsewhere.
				domainObject.DivisionID = reader.GetInt16(ordinal);
			}
			return domainObject;
		}
	}
	//
	// <summary>
	//	ISelectionFactory for <see cref="NullableIdentity"/>.
	// </summary>
	//
	internal sealed class GetAllFromDigestSelectionFactory
		:ISelectionFactory<NullableIdentity>,IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// The procedure takes no arguments, so nullableIdentity is never read and any value,
		/// including null, produces the same command.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			DbCommand cmd;
			cmd = db.GetStoredProcCommand("GetAllFromDigest");
			return cmd;
		}
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// No parameter names exist for this command, so every name passed in is rejected with
			// ArgumentException and the name is reported as the parameter name.
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
	//
	// <summary>
	//	IDomainObjectFactory for <see cref="Digest"/>.
	// </summary>
	//
	internal sealed class GetDigestByDigestCodeFactory
		:IDomainObjectFactory<Digest>
	{
		//
		// <summary>
		//	Constructs an instance of type <see cref="Digest"/> from 
		//	a <see cref="IDataReader"/>.
		// </summary>
		// <param name="reader">
		//	<see cref="IDataReader"/> from which  instance of 
		//	<see cref="Digest"/> is to be constructed.
		// </param>
		//
		public Digest Construct(IDataReader reader)
		{
			// Reads the same columns as GetAllFromDigestFactory, only in a different order.
			// Because each column is looked up by name, the order of reads here does not need to
			// match the column order of the result set.
			Digest domainObject = new Digest();
			int ordinal;
			
			ordinal = reader.GetOrdinal("Active");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.Active = reader.GetBoolean(ordinal);
			}
			ordinal = reader.GetOrdinal("CatchWeight");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.CatchWeight = reader.GetDecimal(ordinal);
			}
			ordinal = reader.GetOrdinal("Description");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.Description = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("DigestCode");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.DigestCode = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("DigestName");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.DigestName = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("DigestTypeID");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.DigestTypeID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.Flags = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("ReportTemplateID");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.ReportTemplateID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("SamplePerCell");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.SamplePerCell = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("SamplePerPage");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.SamplePerPage = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.CreatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.CreatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.LastUpdatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.LastUpdatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("LocationID");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.LocationID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("MinCatchWeight");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.MinCatchWeight = reader.GetDecimal(ordinal);
			}
			ordinal = reader.GetOrdinal("MaxCatchWeight");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.MaxCatchWeight = reader.GetDecimal(ordinal);
			}
			ordinal = reader.GetOrdinal("CommonName");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.CommonName = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("LabelAbbr");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.LabelAbbr = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("ASMethod");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.ASMethod = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CLTReportHeader");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.CLTReportHeader = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("BatchLink");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.BatchLink = reader.GetString(ordinal);
			}
			// As in the other factories, DivisionID is read as a 16-bit integer.
			ordinal = reader.GetOrdinal("DivisionID");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.DivisionID = reader.GetInt16(ordinal);
			}
			return domainObject;
		}
	}
	//
	// <summary>
	//	ISelectionFactory for <see cref="String"/>.
	// </summary>
	//
	internal sealed class GetDigestByDigestCodeSelectionFactory
		:ISelectionFactory<string>,IDbToBusinessEntityNameMapper
	{
		//
		// <summary>
		//	Constructs select command for <see cref="Digest"/>.
		// </summary>
		//
		// <param name="db">
		//	A <see cref="Database"/> object indicating the repository
		//	where <see cref="Digest"/> information resides.
		// </param>
		// <param name="digestCode">
		//	A <see cref="String"/> object containing the code
		//	of <see cref="Digest"/> to be retrieved from the
		//	repository.
		// </param>
		//
		// <returns>
		//	<see cref="DbCommand"/> object used to retrieve <see cref="Digest"/>
		//	from the repository.
		// </returns>
		//
		public DbCommand ConstructSelectCommand(Database db, string digestCode)
		{
			DbCommand cmd;
			// A null digestCode is still passed as a String parameter. What the procedure returns
			// for a null or unmatched code is decided by the procedure, not by this method.
			cmd = db.GetStoredProcCommand("GetDigestByDigestCode");
			// The parameter name must match the procedure's argument name. The mapper below also
			// returns "digestCode" for it, in lowercase, unlike the PascalCase names that the
			// other mappers return.
			db.AddInParameter(cmd, "digestCode", DbType.String, digestCode);
			return cmd;
		}
		//
		// <summary>
		//	Retrieves the business entity's property name that corresponds
		//	to the specified parameter name.
		// </summary>
		// <param name="dbParameter">
		//	A parameter name to be translated to the name of the corresponding
		//	business entity's property name.
		// </param>
		// <returns>
		//	A string containing the business entity's property name that
		//	corresponds to the specified parameter name
		// </returns>
		//
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only "digestCode" is recognised. Any other name throws ArgumentException, and so
			// does null, because it matches no case.
			switch(dbParameter)
			{			
				case "digestCode":
					return "digestCode";
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
	//
	// <summary>
	//	IDomainObjectFactory for <see cref="Digest"/>.
	// </summary>
	//
	internal class GetDigestSearchFactory
		:IDomainObjectFactory<Digest>
	{
		//
		// <summary>
		//	Constructs an instance of type <see cref="Digest"/> from 
		//	a <see cref="IDataReader"/>.
		// </summary>
		// <param name="reader">
		//	<see cref="IDataReader"/> from which  instance of 
		//	<see cref="Digest"/> is to be constructed.
		// </param>
		//
		public Digest Construct(IDataReader reader)
		{
			// Builds a Digest from a row of the paged search. Along with the Digest columns, the
			// row must carry RCount, which the read at line 398 takes from each row.
			Digest domainObject = new Digest();

			int ordinal;
			// RCount is read from every row and stored on each Digest. The result set must include
			// this column even when it is null, because GetOrdinal fails on a missing name before
			// the null check is reached.
			ordinal = reader.GetOrdinal("RCount");

			if(!reader.IsDBNull(ordinal))
			{
				domainObject.RCount = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("Active");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.Active = reader.GetBoolean(ordinal);
			}
			ordinal = reader.GetOrdinal("DigestCode");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.DigestCode = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("DigestTypeID");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.DigestTypeID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("ReportTemplateID");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.ReportTemplateID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("LocationID");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.LocationID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("DigestName");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.DigestName = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("Description");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.Description = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("SamplePerPage");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.SamplePerPage = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("SamplePerCell");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.SamplePerCell = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("CatchWeight");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.CatchWeight = reader.GetDecimal(ordinal);
			}
			ordinal = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.Flags = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.LastUpdatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.LastUpdatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.CreatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.CreatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("MinCatchWeight");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.MinCatchWeight = reader.GetDecimal(ordinal);
			}
			ordinal = reader.GetOrdinal("MaxCatchWeight");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.MaxCatchWeight = reader.GetDecimal(ordinal);
			}
			ordinal = reader.GetOrdinal("CommonName");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.CommonName = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("LabelAbbr");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.LabelAbbr = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("ASMethod");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.ASMethod = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CLTReportHeader");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.CLTReportHeader = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("BatchLink");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.BatchLink = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("DivisionID");
			if(!reader.IsDBNull(ordinal))
			{
				// DivisionID is read as Int16, which matches the Int16 divisionID search filter.
				domainObject.DivisionID = reader.GetInt16(ordinal);
			}
			return domainObject;
		}
	}
	//
	// <summary>
	//	Encapsulates the search criteria for <see cref="Digest"/>.
	// </summary>
	//
	internal class GetDigestSearchIdentity
	{
		//
		// <summary>
		//	Constructs an instance of <see cref="GetDigestSearchIdentity"/>.
		// </summary>
		//
		public GetDigestSearchIdentity(
			bool? active
			,int? locationID
			,string digestName
			,string digestCode			
			,int? digestTypeID
			,short? divisionID
			,string asMethod		
			,int? currentPage
			,int? pageSize
			,string sortBy
		)
		{
			// Every criterion is nullable, and the constructor stores each value exactly as given,
			// with no defaults and no range checks. Whether a null means "no filter" or "no
			// paging" is decided by GetDigestSearch.
			Active = active;
			LocationID = locationID;
			DigestName = digestName;
			DigestCode = digestCode;			
			DigestTypeID = digestTypeID;
			DivisionID = divisionID;
			ASMethod = asMethod;			
			// CurrentPage and PageSize reach the procedure unchanged. Neither a zero or negative
			// value nor an inconsistent pair is rejected here.
			CurrentPage = currentPage;
			PageSize = pageSize;
			// SortBy is passed on as a plain string. Which values are accepted is decided by the
			// procedure.
			SortBy = sortBy;
		}
		//
		// <summary>
		//	<see cref="Boolean"/> indicates if this record is active.
		// </summary>
		//
		public bool? Active
		{
			get{return active;}
			set{active = value;}
		}
		private bool? active;
		//
		// <summary>
		//	<see cref="Int32"/> identifier of the location.
		// </summary>
		//
		public int? LocationID
		{
			get{return locationID;}
			set{locationID = value;}
		}
		private int? locationID;
		//
		// <summary>
		//	<see cref="String"/> indicates the name of the digest.
		// </summary>
		//
		public string DigestName
		{
			get{return digestName;}
			set{digestName = value;}
		}
		private string digestName;
		//
		// <summary>
		//	<see cref="String"/> indicates the code of the digest.
		// </summary>
		//
		public string DigestCode
		{
			get{return digestCode;}
			set{digestCode = value;}
		}
		private string digestCode;
		//
		// <summary>
		//	<see cref="Int32"/> identifier of the digest type.
		// </summary>
		//
		public int? DigestTypeID
		{
			get{return digestTypeID;}
			set{digestTypeID = value;}
		}
		private int? digestTypeID;

		//
		// <summary>
		//	<see cref="Int16"/> identifier of the division.
		// </summary>
		//
		public short? DivisionID
		{
			get{return divisionID;}
			set{divisionID = value;}
		}
		private short? divisionID;
		//
		// <summary>
		//	<see cref="String"/> indicates the AS method.
		// </summary>
		//
		public string ASMethod
		{
			get{return asMethod;}
			set{asMethod = value;}
		}
		private string asMethod;
		//
		// <summary>
		//	The current page number.
		// </summary>
		//
		public int? CurrentPage
		{
			get{return currentPage;}
			set{currentPage = value;}
		}
		private int? currentPage;
		//
		// <summary>
		//	The page size for paging.
		// </summary>
		//
		public int? PageSize
		{
			get{return pageSize;}
			set{pageSize = value;}
		}
		private int? pageSize;

		/// <summary>
		/// The sort key for GetDigestSearch, passed through unchanged as the sortBy parameter.
		/// </summary>
		public string SortBy
		{
			get{return sortBy;}
			set{sortBy = value;}
		}
		private string sortBy;
	}
	//
	// <summary>
	//	ISelectionFactory for <see cref="GetDigestSearchIdentity"/>.
	// </summary>
	//
	internal sealed class GetDigestSearchSelectionFactory
		:ISelectionFactory<GetDigestSearchIdentity>,IDbToBusinessEntityNameMapper
	{
		//
		// <summary>
		//	Constructs select command for <see cref="Digest"/>.
		// </summary>
		//
		// <param name="db">
		//	A <see cref="Database"/> object indicating the repository
		//	from which <see cref="Digest"/> information resides.
		// </param>
		// <param name="domainObject">
		//	A <see cref="GetDigestSearchIdentity"/> object contain values
		//	to be passed to the stored procedure.
		// </param>
		//
		// <returns>
		//	<see cref="DbCommand"/> object used to retrieve <see cref="Digest"/>
		//	from the repository.
		// </returns>
		//
		public DbCommand ConstructSelectCommand(Database db, GetDigestSearchIdentity domainObject)
		{
			// Always adds all ten parameters, including those whose values are null. The names
			// must match GetDigestSearch's argument names, because the Enterprise Library Database
			// prefixes them for the provider.
			DbCommand cmd;
			cmd = db.GetStoredProcCommand("GetDigestSearch");
			// A null nullable value is handed to AddInParameter as-is. Unlike
			// ElementInsertFactory, this method does not branch on HasValue, so null handling is
			// left to the library and provider.
			db.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(cmd, "digestName", DbType.String, domainObject.DigestName);
			db.AddInParameter(cmd, "digestCode", DbType.String, domainObject.DigestCode);
			db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(cmd, "digestTypeID", DbType.Int32, domainObject.DigestTypeID);
			// DivisionID is sent as Int16 so that it matches the GetInt16 read of the DivisionID
			// column.
			db.AddInParameter(cmd, "divisionID", DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(cmd, "asMethod", DbType.String, domainObject.ASMethod);
			db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);

			return cmd;
		}
		//
		// <summary>
		//	Retrieves the business entity's property name that corresponds
		//	to the specified parameter name.
		// </summary>
		// <param name="dbParameter">
		//	A parameter name to be translated to the name of the corresponding
		//	business entity's property name.
		// </param>
		// <returns>
		//	A string containing the business entity's property name that
		//	corresponds to the specified parameter name
		// </returns>
		//
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Maps the procedure's parameter names to Digest property names. Several of the names
			// listed here are not among the parameters added by ConstructSelectCommand. Matching
			// is case-sensitive, and a null or unlisted name throws ArgumentException.
			switch(dbParameter)
			{			
				case "active":
					return "Active";
				case "digestTypeID":
					return "DigestTypeID";
				case "digestTypeName":
					return "DigestTypeName";
				case "digestCode":
					return "DigestCode";
				case "description":
					return "Description";
				case "reportTemplateID":
					return "ReportTemplateID";
				case "samplePerPage":
					return "SamplePerPage";
				case "samplePerCell":
					return "SamplePerCell";
				case "catchWeight":
					return "CatchWeight";
				case "flags":
					return "Flags";
				case "locationID":
					return "LocationID";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "commonName":
					return "CommonName";
				case "labelAbbr":
					return "LabelAbbr";
				case "asMethod":
					return "ASMethod";
				case "cltReportHeader":
					return "CLTReportHeader";
				case "batchLink":
					return "BatchLink";
				case "divisionID":
					return "DivisionID";
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
