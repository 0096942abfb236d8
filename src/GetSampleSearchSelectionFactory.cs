/*
 * Builds the stored-procedure command for a paged sample search and maps its parameter names back
 * to property names of the search criteria. GetSampleSearchIdentity carries the criteria as
 * nullable values and strings. ConstructSelectCommand copies each one into an input parameter of
 * GetSampleSearch, including the page number, page size and sort text.
 * MapDbParameterToBusinessEntityProperty accepts those same parameter names and throws for any
 * other, so any parameter added to the command needs a matching case there.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetSampleSearchSelectionFactory : ISelectionFactory<GetSampleSearchIdentity> , IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Every criterion is added on each call, even when unset. A nullable with no value boxes
		/// to null and is handed to AddInParameter as that value, so how an empty filter behaves is
		/// decided by the procedure.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetSampleSearchIdentity domainObject)
		{
			DbCommand cmd = db.GetStoredProcCommand("GetSampleSearch");

			// Each parameter name string here must also appear as a case in the mapping switch
			// below, which compares names case-sensitively.
			db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
			// The flag value and its operator travel as two independent parameters; neither is
			// combined with the other or checked here.
			db.AddInParameter(cmd, "SampleFlags", DbType.Int64, domainObject.SampleFlags);
			db.AddInParameter(cmd, "SampleFlagsOperator", DbType.Int32, domainObject.SampleFlagsOperator);
			db.AddInParameter(cmd, "JobID", DbType.Int64, domainObject.JobID);
			db.AddInParameter(cmd, "StatusID", DbType.Int32, domainObject.StatusID);
			db.AddInParameter(cmd, "SampleCategoryID", DbType.Int32, domainObject.SampleCategoryID);
			db.AddInParameter(cmd, "SampleSequence", DbType.Int32, domainObject.SampleSequence);
			db.AddInParameter(cmd, "SampleBarCode", DbType.Int64, domainObject.SampleBarCode);
			db.AddInParameter(cmd, "ClientSampleNo", DbType.String, domainObject.ClientSampleNo);
			db.AddInParameter(cmd, "Prefix", DbType.String, domainObject.Prefix);
			db.AddInParameter(cmd, "Suffix", DbType.String, domainObject.Suffix);
			// currentPage and pageSize are passed through unchecked: zero, negative or null values
			// reach the procedure unchanged.
			db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
			db.AddInParameter(cmd, "jobName", DbType.String, domainObject.JobName);
			db.AddInParameter(cmd, "clientID", DbType.Int32, domainObject.ClientID);
			db.AddInParameter(cmd, "jobDateFrom", DbType.DateTime, domainObject.JobDateFrom);
			db.AddInParameter(cmd, "jobDateTo", DbType.DateTime, domainObject.JobDateTo);			

			// VFBottle is a nullable bool, so this filter has three states (true, false and null)
			// rather than two.
			db.AddInParameter(cmd, "vFBottle", DbType.Boolean, domainObject.VFBottle);
			db.AddInParameter(cmd, "sentFrom", DbType.String, domainObject.SentFrom);
			db.AddInParameter(cmd, "sentBy", DbType.String, domainObject.SentBy);
			db.AddInParameter(cmd, "sentOn", DbType.DateTime, domainObject.SentOn);
			db.AddInParameter(cmd, "imoNumber", DbType.String, domainObject.ImoNumber);
			db.AddInParameter(cmd, "sealNumber", DbType.String, domainObject.SealNumber);
			db.AddInParameter(cmd, "specType", DbType.String, domainObject.SpecType);

			return cmd;
		}

		/// <summary>
		/// Returns the criteria property name for a parameter name used above. The first group
		/// returns its input unchanged, e.g. "locationID" gives "locationID"; the later group maps
		/// camelCase onto PascalCase, e.g. "sentOn" gives "SentOn".
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "SampleFlags":
					return "SampleFlags";
				case "SampleFlagsOperator":
					return "SampleFlagsOperator";
				case "locationID":
					return "locationID";
				case "StatusID":
					return "StatusID";
				case "JobID":
					return "JobID";
				case "SampleCategoryID":
					return "SampleCategoryID";
				case "SampleSequence":
					return "SampleSequence";
				case "SampleBarCode":
					return "SampleBarCode";
				case "ClientSampleNo":
					return "ClientSampleNo";
				case "Prefix":
					return "Prefix";
				case "Suffix":
					return "Suffix";
                // Both casings are accepted for these four names, so "jobName" and "JobName" each
                // return "JobName". Every other case matches only the single spelling listed.
                case "jobName":
                case "JobName":
                    return "JobName";
				case "clientID":
				case "ClientID":
					return "ClientID";
				case "jobDateFrom":
				case "JobDateFrom":
					return "JobDateFrom";
				case "jobDateTo":
				case "JobDateTo":
					return "JobDateTo";
				case "currentPage":
					return "currentPage";
				case "pageSize":
					return "pageSize";
				case "sortBy":
					return "sortBy";
				case "vFBottle":
					return "VFBottle";
				case "sentFrom":
					return "SentFrom";
				case "sentBy":
					return "SentBy";
				case "sentOn":
					return "SentOn";
				case "imoNumber":
					return "ImoNumber";
				case "sealNumber":
					return "SealNumber";
				case "specType":
					return "SpecType";
				default:
					// Any unknown name throws ArgumentException, including a known name in a
					// different casing such as "LocationID". The message comes from the shared
					// resource text, and ParamName is the rejected name.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}

	/// <summary>
	/// Holds the search criteria as a mutable object: every property has a public setter, so values
	/// can be changed after construction and before the command is built.
	/// </summary>
	internal class GetSampleSearchIdentity
	{
		/// <summary>
		/// The arguments are positional and many share a type, so swapping neighbours such as
		/// prefix and suffix compiles silently. The constructor only copies the values and
		/// validates nothing.
		/// </summary>
		public GetSampleSearchIdentity(Nullable<Int32> locationID, Nullable<Int64> sampleFlags, Nullable<Int32> sampleFlagsOperator
		, Nullable<Int64> jobID
		, Nullable<Int32> statusID
		, Nullable<Int32> sampleCategoryID
		, Nullable<Int32> sampleSequence
		, Nullable<Int64> sampleBarCode
		, string clientSampleNo
		, string prefix
		, string suffix
		, Nullable<Int32> currentPage
		, Nullable<Int32> pageSize
		, string sortBy
		, string jobName
		, Nullable<Int32> clientID
		, Nullable<DateTime> jobDateFrom
		, Nullable<DateTime> jobDateTo
		 , Nullable<bool> vFBottle
		 , string sentFrom
		 , string sentBy
		 , Nullable<DateTime> sentOn
		 , string imoNumber
		 , string sealNumber
		, string specType)
		{
			this.LocationID = locationID;
			this.SampleFlags = sampleFlags;
			this.SampleFlagsOperator = sampleFlagsOperator;
			this.JobID = jobID;
			this.StatusID = statusID;
			this.SampleCategoryID = sampleCategoryID;
			this.SampleSequence = sampleSequence;
			this.SampleBarCode = sampleBarCode;
			this.ClientSampleNo = clientSampleNo;
			this.Prefix = prefix;
			this.Suffix = suffix;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
			this.ClientID = clientID;
			this.JobName = jobName;
			this.JobDateFrom = jobDateFrom;
			this.JobDateTo = jobDateTo;
			this.VFBottle = vFBottle;
			this.SentFrom = sentFrom;
			this.SentBy = sentBy;
			this.SentOn = sentOn;


			this.ImoNumber = imoNumber;
			this.SealNumber = sealNumber;
			this.SpecType = specType;
		}

		public Nullable<Int32> LocationID { get; set; }
		public Nullable<Int64> JobID { get; set; }
		public Nullable<Int32> StatusID { get; set; }
		public Nullable<Int64> SampleFlags { get; set; }
		public Nullable<Int32> SampleFlagsOperator { get; set; }
		public Nullable<Int32> SampleCategoryID { get; set; }
		public Nullable<Int32> SampleSequence { get; set; }
		public Nullable<Int64> SampleBarCode { get; set; }

		public Nullable<Int32> CurrentPage { get; set; }

		public Nullable<Int32> PageSize { get; set; }

		public Nullable<Int32> ClientID { get; set; }
		public string ClientSampleNo { get; set; }
		public string Prefix { get; set; }
		public string Suffix { get; set; }

		public string SortBy { get; set; }

		public string JobName { get; set; }
		public Nullable<DateTime> JobDateFrom { get; set; }
		public Nullable<DateTime> JobDateTo { get; set; }
		public Nullable<bool> VFBottle { get; set; }
		public string SentFrom { get; set; }
		public string SentBy { get; set; }
		public Nullable<DateTime> SentOn { get; set; }
		public string ImoNumber { get; set; }

		public string SealNumber { get; set; }

		public string SpecType { get; set; }
	}
}
