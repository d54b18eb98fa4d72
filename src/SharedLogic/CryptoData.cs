namespace SharedLogic
{
    using System;
    using MessagePack;

    /// <summary>
    /// Bytes with a checksum: Hash is set from Data and Order before writing and checked after reading.
    /// </summary>
    public class CryptoData : IMessagePackSerializationCallbackReceiver
    {
        public byte[] Data;
        public byte[] Order;
        public int Hash;

        //------------------------------------------------------------------
        public void OnBeforeSerialize()
        {
            Hash = Checksum();
        }

        //------------------------------------------------------------------
        public void OnAfterDeserialize()
        {
            if(Hash != Checksum())
                throw new InvalidOperationException("CryptoData: the hash does not match Data and Order");
        }

        //------------------------------------------------------------------
        private int Checksum()
        {
            // A plain polynomial hash over the bytes of Data, then of Order; null counts as empty.
            var hash = 17;
            foreach(var bytes in new[] { Data, Order })
                foreach(var b in bytes ?? new byte[0])
                    hash = unchecked(hash * 31 + b);
            return hash;
        }
    }
}
