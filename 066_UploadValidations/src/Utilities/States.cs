using System;
using System.Data;

namespace UploadValidations.Utilities
{
	#region class States
	/// <summary>
	/// State record with an id, a Clave, a description and a CountryID. Both integer ids default to
	/// 0 when the column is NULL, so a zero value is indistinguishable from a missing one.
	/// </summary>
	[Serializable]public class States: UploadValidations.Entities.EntityBase
    {
        private int stateID;
        private string clave;
        private string description;
        private int countryID;

		/// <summary>
		/// Define un objeto de tipo States
		/// </summary>
        public States()
		{
		}

		/// <summary>
		/// Define un objeto de tipo States
		/// </summary>
		/// <param name="_StateID"></param>
		/// <param name="_Clave"></param>
		/// <param name="_Description"></param>
		/// <param name="_CountryID"></param>
        public States(int _stateID, string _clave, string _description, int _countryID)
		{
			
			this.StateID = _stateID;
			this.Clave = _clave;
			this.Description = _description;
			this.CountryID = _countryID;
		}

		#region Metodos

		public void Dispose()
		{
		}
		#endregion

		#region Propiedades

        /// <summary>
        /// Almacena el valor del StateID
        /// </summary>
        public int StateID
        {
            get { return this.stateID; }
            set { this.stateID = value; }
        }
        /// <summary>
        /// Almacena el valor del Clave
        /// </summary>
        public string Clave
        {
            get { return this.clave; }
            set { this.clave = value; }
        }
        /// <summary>
        /// Almacena el valor del Description
        /// </summary>
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }
        /// <summary>
        /// Almacena el valor del CountryID
        /// </summary>
        public int CountryID
        {
            get { return this.countryID; }
            set { this.countryID = value; }
        }
		#endregion

        #region Encapsuladores

        /// <summary>
        /// Llena la entidad con los datos del IDataReader
        /// </summary>
        /// <param name="readerInfo">IDataReader con los datos de la base de datos</param>
        public override void FillData(System.Data.IDataReader readerInfo)
        {
            // A null or closed reader is ignored without error, and earlier values are kept. The
            // reader must already be on a row.
            if (readerInfo != null)
            {
                if (readerInfo.IsClosed == false)
                {
                    // StateID and CountryID are unboxed with (int), so both columns must be 32-bit
                    // integers. A smallint or bigint throws InvalidCastException.
                    this.StateID = (System.DBNull.Value == readerInfo["StateID"]) ? 0 : (int)readerInfo["StateID"];
                    // A NULL Clave becomes string.Empty, so after FillData, Clave and Description
                    // are never null.
                    this.Clave = (System.DBNull.Value == readerInfo["Clave"]) ? string.Empty : (string)readerInfo["Clave"];
                    this.Description = (System.DBNull.Value == readerInfo["Description"]) ? string.Empty : (string)readerInfo["Description"];
                    this.CountryID = (System.DBNull.Value == readerInfo["CountryID"]) ? 0 : (int)readerInfo["CountryID"];
                }
            }
        }
        #endregion
    }
	#endregion
}
