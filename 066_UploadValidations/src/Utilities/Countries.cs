using System;
using System.Xml.Serialization;
using System.Data;

using DSLCommon;
using UploadValidations.Entities;

namespace UploadValidations.Utilities
{
    /// <summary>
    /// Country Data Model
    /// </summary>
    [Serializable]
    public class Countries : EntityBase
    {
        #region Fields

        private int countryID;
        private string code;
        private string name;

        #endregion

        #region Constructor

        public Countries()
        {

        }

        public Countries(int _countryID, string _code, string _name)
        {
            CountryID = _countryID;
            Code = _code;
            Name = _name;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Dispose method to clean up all the resources being used.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// This property stores the country ID values to be send and "read" on the web service
        /// </summary>
        public int CountryID
        {
            get { return countryID; }
            set { countryID = value; }
        }

        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        /// This property stores the Name values to be send and read on the web service
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Copies CountryID, Code and Name from the reader's current row, turning DBNull into 0 or
        /// an empty string. A null or closed reader leaves the properties unchanged. The caller
        /// must already have called Read. The casts need an int column and string columns.
        /// </summary>
        public override void FillData(IDataReader readerInfo)
        {
            if (readerInfo != null)
                if (readerInfo.IsClosed == false)
                {
                    CountryID = DBNull.Value == readerInfo["CountryID"] ? 0 : (int)readerInfo["CountryID"];
                    Code = DBNull.Value == readerInfo["Code"] ? string.Empty : (string)readerInfo["Code"];
                    Name = DBNull.Value == readerInfo["Name"] ? string.Empty : (string)readerInfo["Name"];
                }
        }
        #endregion
    }
}
