/*
 * Holds the criteria for a job duplication search: eight optional values, each nullable, set by
 * the constructor and still writable through public setters.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobDuplicationCheckSearchIdentity
    {
        /// <summary>
        /// Each argument is stored unchanged; nothing is validated or defaulted, so a null argument
        /// stays null in its property.
        /// </summary>
        public GetJobDuplicationCheckSearchIdentity(int? assetId, int? terminalId, int? productGradeID,
              string fuelTankID, string sealNumber, DateTime? bunkerDate, DateTime? samplingDate,
              string terminalOther)
        {
            AssetID = assetId;
            TerminalID = terminalId;
            ProductGradeID = productGradeID;
            FuelTankID = fuelTankID;
            SealNumber = sealNumber;
            BunkerDate = bunkerDate;
            SamplingDate = samplingDate;
            TerminalOther = terminalOther;
        }

        public int? AssetID
        {
            set; get;
        }

        public int? TerminalID
        {
            set; get;
        }

        public int? ProductGradeID
        {
            set; get;
        }

        public string FuelTankID
        {
            set; get;
        }

        public string SealNumber
        {
            set; get;
        }

        public DateTime? BunkerDate
        {
            set; get;
        }

        public DateTime? SamplingDate
        {
            set; get;
        }

        public string TerminalOther
        {
            set; get;
        }
    }
}
