/*
 * Builds the command that looks up HazardObject rows by owner. The BelongsTo and RecordID strings
 * from a tuple become the two parameters of GetHazardObjectByBelongsToAndRecordID.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for GetHazardObjectByBelongsToSelectionFactory.
    /// </summary>
    internal sealed class GetHazardObjectByBelongsToSelectionFactory : ISelectionFactory<Tuple<string, string>>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, Tuple<String, String> belongsTo)
        {
        	DbCommand command = db.GetStoredProcCommand("GetHazardObjectByBelongsToAndRecordID");
        	// Item1 is the BelongsTo value and Item2 the RecordID. Swapping them in the tuple
        	// searches the wrong columns with no error raised here.
        	db.AddInParameter(command, "BelongsTo", DbType.String, belongsTo.Item1);
        	db.AddInParameter(command, "RecordID", DbType.String, belongsTo.Item2);
        	return command;
        }
        
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Both names map to properties of the same name.
			switch (dbParameter)
			{
				case "BelongsTo":
					return "BelongsTo";
				case "RecordID":
					return "RecordID";
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
    }
}
