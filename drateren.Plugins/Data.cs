using System;

namespace drateren.Plugins
{
    /// <summary>
    /// One field of a player: its offset in the game's memory and its value.
    /// </summary>
    [Serializable]
    public class Data<T>
    {
        /// <summary>
        /// Creates the field at the given offset; the value stays at its default until it is loaded.
        /// </summary>
        public Data(int address)
        {
            this.Address = address;
        }
        /// <summary>
        /// Offset of the field, relative to the player's base address.
        /// </summary>
        public int Address { get; private set; }
        /// <summary>
        /// The field's value.
        /// </summary>
        public T Value { get; set; }
    }

    /// <summary>
    /// A field of a player that has a largest value.
    /// </summary>
    [Serializable]
    public class DataValue<T> : Data<T>
    {
        /// <summary>
        /// Creates the field at the given offset with its largest value.
        /// </summary>
        public DataValue(int address, T maxValue) : base(address)
        {
            this.MaxValue = maxValue;
        }
        /// <summary>
        /// The largest value of the field.
        /// </summary>
        public T MaxValue { get; private set; }
    }
}
