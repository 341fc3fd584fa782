using System;
using System.Xml.Serialization;
using System.Data;

using DSLCommon;
using UploadValidations.Entities;

namespace UploadValidations.Utilities
{
    /// <summary>
    /// Data Model for Currency
    /// </summary>
    [Serializable]
    public class Currency : EntityBase
    {
        #region Fields
        private int currencyID;
        private string name;
        private string siglas;

        #endregion

        #region Constructor
        public Currency()
        {

        }

        public Currency(int _currencyID, string _name, string _siglas)
        {
            CurrencyID = _currencyID;
            Name = _name;
            Siglas = _siglas;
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
        /// This property stores the CurrencyID values to be send and read on the web service
        /// </summary>
        public int CurrencyID
        {
            get { return currencyID; }
            set { currencyID = value; }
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
        /// This property stores the Abbreviation values to be send and read on the web service
        /// </summary>
        public string Siglas
        {
            get { return siglas; }
            set { siglas = value; }
        }
        /// <summary>
        /// Copies CurrencyID, Name and Siglas from the reader's current row, turning DBNull into 0
        /// or an empty string. A null or closed reader leaves the properties unchanged. The caller
        /// must already have called Read. The casts need an int column and string columns.
        /// </summary>
        public override void FillData(IDataReader readerInfo)
        {
            if (readerInfo != null)
                if (readerInfo.IsClosed == false)
                {
                    CurrencyID = DBNull.Value == readerInfo["CurrencyID"] ? 0 : (int)readerInfo["CurrencyID"];
                    Name = DBNull.Value == readerInfo["Name"] ? string.Empty : (string)readerInfo["Name"];
                    Siglas = DBNull.Value == readerInfo["Siglas"] ? string.Empty : (string)readerInfo["Siglas"];
                }
        }
        #endregion


    }
}
