using System;
using DevComponents.AdvTree;

namespace Collections
{
    /// <summary>
    /// Generic circular buffer of data values for a row cell
    /// </summary>
    internal sealed class RingBuffer<T> : CellHolder
    {
        private T[] data;
        private T freeze;
        private bool bFreezeAvailable;
        private int nIndex;
        private int nMax;

        public RingBuffer()
        {
            // Holds 300 readings. Once full, the oldest reading is overwritten.
            DataValue = new T[300];
            CellRef = UnsetCell.Instance;
            PIDID = 0;
            nIndex = 0;
            nMax = 0;
            bFreezeAvailable = false;
        }

        public RingBuffer(int recNum)
        {
            // recNum must be at least 1, or the first Add writes outside the array.
            DataValue = new T[recNum];
            CellRef = UnsetCell.Instance;
            PIDID = 0;
            nIndex = 0;
            nMax = 0;
            bFreezeAvailable = false;
        }

        #region Data Members

        /// <summary>
        /// Generic property Data Value 
        /// </summary>
        public T[] DataValue
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// Generic property Freeze Frame Value 
        /// </summary>
        public T FreezeFrameData
        {
            get { return freeze; }
            set { freeze = value; }
        }


        /// <summary>
        /// The string type of the object instance
        /// </summary>
        public override string TypeName
        {
            get
            {
                string sString = GetType().ToString();
                // For a closed type such as "Collections.RingBuffer`1[System.Double]", the name
                // between "[System." (8 characters) and "]" is returned, giving "Double".
                int nIndex = sString.IndexOf("[System.") + 8;
                sString = sString.Substring(nIndex, sString.IndexOf(']') - nIndex);
                return sString;
            }
        }

        #endregion  // Data Members



        public override string ToString()
        {
            // The PID is shown in hex, for example 12 gives "C".
            return PIDID.ToString("X");
        }

        #region Methods

        /// <summary>
        /// Add New Data Value to the Array
        /// </summary>
        /// <param name="value">Data Value</param>
        /// <returns></returns>
        public bool Add(T value)
        {
            // For a value type T this comparison is never true, so only null references are
            // rejected.
            if (value == null)
            {
                return false;
            }

            // The write position wraps only when the next value is added, so nIndex stays in
            // 1..Length once anything has been written and is 0 only before the first Add.
            if (nIndex == DataValue.Length)
            {
                nIndex = 0;
                // Set on the first wrap and never cleared. From then on nMax counts every write.
                bFreezeAvailable = true;
            }

            DataValue[nIndex] = value;
            nIndex++;

            if (bFreezeAvailable)
                nMax++;

            return true;
        }

        /// <summary>
        /// Add New Freeze Frame Value to the Object
        /// </summary>
        /// <param name="value">Freeze Frame Value</param>
        /// <returns></returns>
        public bool SetFreezeFrame(T value)
        {
            FreezeFrameData = value;
            return true;
        }

        /// <summary>
        /// The latest data stored in the Object
        /// Returned as a string
        /// </summary>
        public override string GetLastValueText()
        {
            // Works on a local copy so the write position is not changed. Position 0 maps to the
            // last slot, which still holds default(T) before any Add.
            int nIndex = this.nIndex;
            if (nIndex == 0) nIndex = DataValue.Length;
            // A reference slot that was never written is null and gives an empty string. A
            // value-type T instead gives the text of its default, for example "0".
            if( DataValue[nIndex -1] == null)
                return string.Empty;    // Nothing to return

            return DataValue[nIndex - 1].ToString();
        }

        /// <summary>
        /// The latest FreezeFrame data stored in the Object
        /// Returned as a string
        /// </summary>
        public override string GetFreezeFrameText()
        {
            if (FreezeFrameData == null)
                return string.Empty;    // Nothing to return

            return FreezeFrameData.ToString();
        }

        #endregion // Methods
    }


    /// <summary>
    /// Generic non-typed container for strong typed Row Data
    /// </summary>
    internal class CellHolder
    {
        private Cell cell;
        private byte id;

        public CellHolder() { }
        #region Data Members

        /// <summary>
        /// Row Cell Reference
        /// </summary>
        public Cell CellRef
        {
            get { return cell; }
            set { cell = value; }
        }

        /// <summary>
        /// Object PID
        /// </summary>
        public byte PIDID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// String name of the sub-class
        /// </summary>
        public virtual string TypeName 
        {
            // Every subclass must override this, or reading TypeName throws.
            get { throw new ApplicationException("Failure to Identify Object (Mode1)"); }
        }

        #endregion // Data Members

        /// <summary>
        /// The latest data value as a string
        /// </summary>
        public virtual string GetLastValueText()
        {
            return string.Empty;
        }

        /// <summary>
        /// The freeze frame value as a string
        /// </summary>
        public virtual string GetFreezeFrameText()
        {
            return string.Empty;
        }

    }
}
