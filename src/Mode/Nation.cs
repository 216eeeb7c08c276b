/*
 * Models a faction as a serializable, cloneable record. It holds an id, names as text and
 * fixed-width bytes, plain int values, a Mana array, and links to a host Player and a main
 * BeachHead, each kept both as an address and as an object. The byte setters pad or cut names to
 * 12 bytes and readings to 16, unlike Player's 10 and 18. Clone copies the byte arrays and Mana
 * and shares everything else.
 */
using System;
using System.Collections.Generic;

namespace Nobu13.Mode {
    /// <summary>
    /// 国家
    /// </summary>
    [Serializable]
    public class Nation : ICloneable {
        private int id;
        private string idName;
        /// <summary>
        /// Text name, kept apart from NameBytes; setting one does not update the other.
        /// </summary>
        private string name;
        private byte[] nameBytes;
        private string pronounciation;
        private byte[] pronounciationBytes;
        private int contribution;
        private int heraldry;
        private int flag;
        /// <summary>
        /// Any length; the setter stores the caller's array itself, and Clone copies it.
        /// </summary>
        private int[] mana;
        /// <summary>
        /// Host is a Player that can point back to this Nation, so the two objects can reference
        /// each other; Clone shares both the host and the main BeachHead.
        /// </summary>
        private int hostAddress;
        private Player host;
        private int mainBeachHeadAddress;
        private BeachHead mainBeachHead;
        /// <summary>
        /// Null until assigned; clones share it.
        /// </summary>
        public Dictionary<string, int> lp;
        public int Id {
            get {
                return id;
            }
            set {
                id = value;
            }
        }

        public string IdName {
            get {
                return idName;
            }
            set {
                idName = value;
            }
        }

        public string Name {
            get {
                return name;
            }
            set {
                name = value;
            }
        }
        public byte[] NameBytes {
            get {
                return nameBytes;
            }
            set {
                // The caller's array is read only for its length and then always replaced by a new
                // 12-byte array; null input throws NullReferenceException and leaves the field
                // null.
                nameBytes = value;
                if (nameBytes.Length == 0)
                {
                    nameBytes = new byte[12];
                }
                else if (nameBytes.Length > 0 && nameBytes.Length <= 12)
                {
                    // 1 to 12 bytes go to the front and the rest are zero: 7 bytes fill indices 0
                    // to 6 and leave 7 to 11 as 0.
                    byte[] bs = (byte[])nameBytes.Clone();
                    nameBytes = new byte[12];
                    for (int i = 0; i < bs.Length; i++)
                    {
                        nameBytes[i] = bs[i];
                    }
                    for (int i = bs.Length; i < 12; i++)
                    {
                        nameBytes[i] = 0;
                    }
                }
                else
                {
                    // Over 12 bytes keeps bytes 0 to 11; a 15-byte input drops the last 3.
                    byte[] bs = (byte[])nameBytes.Clone();
                    nameBytes = new byte[12];
                    for (int i = 0; i < 12; i++)
                    {
                        nameBytes[i] = bs[i];
                    }
                }
            }
        }

        public string Pronounciation {
            get {
                return pronounciation;
            }
            set {
                pronounciation = value;
            }
        }

        public byte[] PronounciationBytes {
            get {
                return pronounciationBytes;
            }
            set {
                // Same rule with width 16: empty gives 16 zeros, 10 bytes leave indices 10 to 15
                // as 0, and 20 bytes keep the first 16.
                pronounciationBytes = value;
                if (pronounciationBytes.Length == 0)
                {
                    pronounciationBytes = new byte[16];
                }
                else if (pronounciationBytes.Length > 0 && pronounciationBytes.Length <= 16)
                {
                    byte[] bs = (byte[])pronounciationBytes.Clone();
                    pronounciationBytes = new byte[16];
                    for (int i = 0; i < bs.Length; i++)
                    {
                        pronounciationBytes[i] = bs[i];
                    }
                    for (int i = bs.Length; i < 16; i++)
                    {
                        pronounciationBytes[i] = 0;
                    }
                }
                else
                {
                    byte[] bs = (byte[])pronounciationBytes.Clone();
                    pronounciationBytes = new byte[16];
                    for (int i = 0; i < 16; i++)
                    {
                        pronounciationBytes[i] = bs[i];
                    }
                }
            }
        }

        public int Contribution {
            get {
                return contribution;
            }
            set {
                contribution = value;
            }
        }

        public int Heraldry {
            get {
                return heraldry;
            }
            set {
                heraldry = value;
            }
        }

        public int Flag {
            get {
                return flag;
            }
            set {
                flag = value;
            }
        }

        public int[] Mana {
            get {
                return mana;
            }
            set {
                mana = value;
            }
        }

        public int HostAddress {
            get {
                return hostAddress;
            }
            set {
                hostAddress = value;
            }
        }

        public Player Host {
            get {
                return host;
            }
            set {
                host = value;
            }
        }

        public int MainBeachHeadAddress {
            get {
                return mainBeachHeadAddress;
            }
            set {
                mainBeachHeadAddress = value;
            }
        }

        public BeachHead MainBeachHead {
            get {
                return mainBeachHead;
            }
            set {
                mainBeachHead = value;
            }
        }

        public object Clone() {
            // Shallow copy first; Host, MainBeachHead and lp stay shared with the original.
            Nation nation = (Nation)this.MemberwiseClone();
            // The byte arrays pass through their setters as copies, giving fresh fixed-width
            // arrays.
            nation.NameBytes = (byte[])this.NameBytes.Clone();
            nation.PronounciationBytes = (byte[])this.PronounciationBytes.Clone();
            // Mana, NameBytes and PronounciationBytes must all be non-null, or Clone throws
            // NullReferenceException.
            nation.Mana = (int[])this.Mana.Clone();
            return nation;
        }
    }
}
