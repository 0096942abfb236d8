/*
 * Describes and builds the label query by a set of custom IDs. The identity carries the stored
 * procedure name, an XML string of IDs, a field name and an optional location and flags. The
 * selection factory turns it into a command against whichever procedure the identity names.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetManyJobWorkflowNodeLabelByCustomIDsSearchIdentity
	{
		/// <summary>
		/// locationID and flags default to null, so callers may omit them; the repository passes
		/// all five values.
		/// </summary>
		public GetManyJobWorkflowNodeLabelByCustomIDsSearchIdentity(string strStoredProcedureName, String strXMLIDS, string strFieldName, Nullable<int> locationID = null, Nullable<int> flags = null)
		{
			this.StoredProcName = strStoredProcedureName;
			this.XMLIDS = strXMLIDS;
			this.FieldName = strFieldName;
			this.LocationID = locationID;
			this.Flags = flags;
		}
		public string StoredProcName { get; set; }
		public string XMLIDS { get; set; }
		public string FieldName { get; set; }
		public Nullable<int> LocationID { get; set; }
		public Nullable<int> Flags { get; set; }
	}

	internal sealed class GetManyJobWorkflowNodeLabelByCustomIDsSelectionFactory : ISelectionFactory<GetManyJobWorkflowNodeLabelByCustomIDsSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetManyJobWorkflowNodeLabelByCustomIDsSelectionFactory()
		{
		}

		#region Select

		public DbCommand ConstructSelectCommand(Database db, GetManyJobWorkflowNodeLabelByCustomIDsSearchIdentity domainObject)
		{
			// The procedure name comes from the identity rather than being fixed, so the same
			// factory can target any procedure that accepts these four parameters.
			DbCommand command = db.GetStoredProcCommand(domainObject.StoredProcName);
			db.AddInParameter(command, "xmlIDS", DbType.String, domainObject.XMLIDS);
			db.AddInParameter(command, "fieldName", DbType.String, domainObject.FieldName);
			db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
			return command;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// StoredProcName has no case because it is the command text, not a parameter, so a
		/// validation message can never name it.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "xmlIDS":
					return "XMLIDS";
				case "fieldName":
					return "FieldName";
				case "locationID":
					return "LocationID";
				case "flags":
					return "Flags";
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
