using System;
using System.Data;

namespace UploadValidations.Utilities
{
	#region class Towns
	/// <summary>
	/// Town record with an id, a description and a StateID. A NULL TownID or StateID is filled as
	/// 0, so zero cannot be told apart from a missing id.
	/// </summary>
	[Serializable]public class Towns: UploadValidations.Entities.EntityBase
    {
        private int townID;
        private string description;
        private int stateID;

		/// <summary>
		/// Define un objeto de tipo Towns
		/// </summary>
        public Towns()
		{
		}

		/// <summary>
		/// Define un objeto de tipo Towns
		/// </summary>
		/// <param name="_TownID"></param>
		/// <param name="_Description"></param>
		/// <param name="_StateID"></param>
        public Towns(int _townID, string _description, int _stateID)
		{
			
			this.TownID = _townID;
			this.Description = _description;
			this.StateID = _stateID;
		}

		#region Metodos

		public void Dispose()
		{
		}
		#endregion

		#region Propiedades

        /// <summary>
        /// Almacena el valor del TownID
        /// </summary>
        public int TownID
        {
            get { return this.townID; }
            set { this.townID = value; }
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
        /// Almacena el valor del StateID
        /// </summary>
        public int StateID
        {
            get { return this.stateID; }
            set { this.stateID = value; }
        }
		#endregion

        #region Encapsuladores

        /// <summary>
        /// Llena la entidad con los datos del IDataReader
        /// </summary>
        /// <param name="readerInfo">IDataReader con los datos de la base de datos</param>
        public override void FillData(System.Data.IDataReader readerInfo)
        {
            // A null or closed reader leaves the record as it was. The reader must already be on a
            // row.
            if (readerInfo != null)
            {
                if (readerInfo.IsClosed == false)
                {
                    // The (int) casts unbox, so TownID and StateID must be 32-bit integer columns;
                    // other numeric types throw InvalidCastException.
                    this.TownID = (System.DBNull.Value == readerInfo["TownID"]) ? 0 : (int)readerInfo["TownID"];
                    // A NULL Description becomes string.Empty, so the property is never null after
                    // FillData.
                    this.Description = (System.DBNull.Value == readerInfo["Description"]) ? string.Empty : (string)readerInfo["Description"];
                    this.StateID = (System.DBNull.Value == readerInfo["StateID"]) ? 0 : (int)readerInfo["StateID"];
                }
            }
        }
        #endregion
    }
	#endregion
}
