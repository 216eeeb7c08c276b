/*
 * Holds one treasure's editable fields as plain values, with each text kept both as a string and
 * as raw bytes, and can produce an independent copy of itself.
 */
namespace Nobu13.Mode
{
    using static Nobu13.Mode.StaticMode;
    using System;

    [Serializable]
    public class Treasure : ICloneable
    {
        private int id;
        private string nameString;
        /// <summary>
        /// Nothing links nameBytes to nameString; setting one never updates the other, so callers
        /// must keep them in step.
        /// </summary>
        private byte[] nameBytes;
        private string markString;
        private byte[] markBytes;
        private int rank;
        /// <summary>
        /// Ids are stored exactly as given, with no range check.
        /// </summary>
        private int producingAreaId;
        private int faceId;
        private int kindId;
        private int belongToNationId;
        private int belongToPlayerId;

        /// <summary>
        /// MemberwiseClone copies the value fields and the string references, then the two byte
        /// arrays are cloned so that editing the copy's bytes never alters the original. NameBytes
        /// and MarkBytes must both be non-null or this throws NullReferenceException.
        /// </summary>
        public object Clone()
        {
            Treasure treasure = (Treasure)base.MemberwiseClone();
            treasure.NameBytes = (byte[])this.NameBytes.Clone();
            treasure.MarkBytes = (byte[])this.MarkBytes.Clone();
            return treasure;
        }

        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public string NameString
        {
            get
            {
                return this.nameString;
            }
            set
            {
                this.nameString = value;
            }
        }

        /// <summary>
        /// This setter stores the caller's array as it is, with no fixed length, so later changes
        /// to that array show through.
        /// </summary>
        public byte[] NameBytes
        {
            get
            {
                return this.nameBytes;
            }
            set
            {
                this.nameBytes = value;
            }
        }

        public string MarkString
        {
            get
            {
                return this.markString;
            }
            set
            {
                this.markString = value;
            }
        }

        public byte[] MarkBytes
        {
            get
            {
                return this.markBytes;
            }
            set
            {
                this.markBytes = value;
            }
        }

        public int Rank
        {
            get
            {
                return this.rank;
            }
            set
            {
                this.rank = value;
            }
        }

        public int ProducingAreaId
        {
            get
            {
                return this.producingAreaId;
            }
            set
            {
                this.producingAreaId = value;
            }
        }

        public int FaceId
        {
            get
            {
                return this.faceId;
            }
            set
            {
                this.faceId = value;
            }
        }

        public int KindId
        {
            get
            {
                return this.kindId;
            }
            set
            {
                this.kindId = value;
            }
        }

        public int BelongToNationId
        {
            get
            {
                return this.belongToNationId;
            }
            set
            {
                this.belongToNationId = value;
            }
        }

        public int BelongToPlayerId
        {
            get
            {
                return this.belongToPlayerId;
            }
            set
            {
                this.belongToPlayerId = value;
            }
        }
    }
}
