using System;
using System.Data;

namespace UploadValidations.Utilities
{
	#region class PaymentType
	/// <summary>
	/// Payment type record with an integer id and a name. A NULL TypeID is filled as 0, so zero
	/// cannot be told apart from a missing id.
	/// </summary>
	[Serializable]public class PaymentType: UploadValidations.Entities.EntityBase
    {
        private int typeID;
        private string name;

		/// <summary>
		/// Define un objeto de tipo PaymentType
		/// </summary>
        public PaymentType()
		{
		}

		/// <summary>
		/// Define un objeto de tipo PaymentType
		/// </summary>
		/// <param name="_TypeID"></param>
		/// <param name="_Name"></param>
        public PaymentType(int _typeID, string _name)
		{
			
			this.TypeID = _typeID;
			this.Name = _name;
		}

		#region Metodos

		public void Dispose()
		{
		}
		#endregion

		#region Propiedades

        /// <summary>
        /// Almacena el valor del TypeID
        /// </summary>
        public int TypeID
        {
            get { return this.typeID; }
            set { this.typeID = value; }
        }
        /// <summary>
        /// Almacena el valor del Name
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
		#endregion

        #region Encapsuladores

        /// <summary>
        /// Llena la entidad con los datos del IDataReader
        /// </summary>
        /// <param name="readerInfo">IDataReader con los datos de la base de datos</param>
        public override void FillData(System.Data.IDataReader readerInfo)
        {
            // A null or closed reader leaves the record unchanged. Read() must already have
            // positioned it on a row.
            if (readerInfo != null)
            {
                if (readerInfo.IsClosed == false)
                {
                    // The unboxing cast needs a 32-bit integer column; any other numeric type
                    // throws InvalidCastException.
                    this.TypeID = (System.DBNull.Value == readerInfo["TypeID"]) ? 0 : (int)readerInfo["TypeID"];
                    this.Name = (System.DBNull.Value == readerInfo["Name"]) ? string.Empty : (string)readerInfo["Name"];
                }
            }
        }
        #endregion
    }
	#endregion
}
