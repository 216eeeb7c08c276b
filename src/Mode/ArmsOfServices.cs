/*
 * Describes one unit type as a serializable, cloneable record: an id, text names, stats held as
 * plain ints, and three name fields also kept as fixed-width byte arrays. The byte-array setters
 * always store a fresh array of exact width (10, 18 and 42 bytes). Short input is padded with
 * zeros and long input is cut, so each array always has the same size. Clone builds on those
 * setters: it copies the object shallowly, then passes a copy of each byte array through its
 * setter.
 */
using System;
using System.Collections.Generic;

namespace Nobu13.Mode {
    /// <summary>
    /// 兵種
    /// </summary>
    [Serializable]
    public class ArmsOfServices : ICloneable  {
        private int id;
        /// <summary>
        /// Text form of the name; no setter keeps it in step with NameBytes, so a caller must
        /// update both.
        /// </summary>
        private string name;
        /// <summary>
        /// 兵種名
        /// </summary>
        private byte[] nameBytes;
        private string pronounciation;
        /// <summary>
        /// 兵科読み
        /// </summary>
        private byte[] pronounciationBytes;
        private string mark;
        /// <summary>
        /// 兵種マーク名
        /// </summary>
        private byte[] markBytes;
        private string idName;
        /// <summary>
        /// 機動力
        /// </summary>
        private int machinePower;
        private int range;
        /// <summary>
        /// 直接攻撃
        /// </summary>
        private int directAttack;
        /// <summary>
        /// 間接攻撃
        /// </summary>
        private int indirectAttack;
        /// <summary>
        /// 白兵
        /// </summary>
        private int damage;
        private int defence;
        /// <summary>
        /// 連絡x斥候l
        /// </summary>
        private int lianxie;
        /// <summary>
        /// 防御力
        /// </summary>
        private int defenceOfSkill;
        /// <summary>
        /// 攻撃
        /// </summary>
        private int attackFront;
        /// <summary> 
        /// 反撃
        /// </summary>
        private int attackBack;
        /// <summary>
        /// 攻撃間隔
        /// </summary>
        private int attackInterval;

        /// <summary>
        /// Public and never initialised here, so it is null until a caller assigns it; Clone leaves
        /// the copy pointing at the same dictionary.
        /// </summary>
        public Dictionary<string, int> lp;

        /// <summary>
        /// Leaves all three byte arrays null; each must be set before Clone is called, or Clone
        /// throws NullReferenceException.
        /// </summary>
        public ArmsOfServices() { }
        /// <summary>
        /// 兵種id
        /// </summary>
        public int Id {
            get {
                return id;
            }
            set {
                id = value;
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
                // The field takes the caller's array only so the length checks can read it; every
                // branch then replaces it, so the stored array is never the caller's. A null value
                // leaves the field null and throws NullReferenceException on the next line.
                nameBytes = value;
                if (nameBytes.Length == 0) {
                    // Empty input becomes ten zero bytes.
                    nameBytes = new byte[10];
                } else if (nameBytes.Length > 0 && nameBytes.Length <= 10)
                {
                    // Input of 1 to 10 bytes is copied to the front of a new 10-byte array; for 4
                    // bytes, indices 0 to 3 get the input and 4 to 9 stay 0.
                    byte[] bs = (byte[])nameBytes.Clone();
                    nameBytes = new byte[10];
                    for (int i = 0; i < bs.Length; i++)
                    {
                        nameBytes[i] = bs[i];
                    }
                    for (int i = bs.Length; i < 10; i++)
                    {
                        nameBytes[i] = 0;
                    }
                }
                else
                {
                    // Input over 10 bytes keeps only its first 10; a 13-byte array loses bytes 10
                    // to 12.
                    byte[] bs = (byte[])nameBytes.Clone();
                    nameBytes = new byte[10];
                    for (int i = 0; i < 10; i++)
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
                // Same rule as NameBytes with a width of 18: empty gives 18 zeros, 1 to 18 bytes
                // are zero-padded, and longer input keeps its first 18.
                pronounciationBytes = value;
                if (pronounciationBytes.Length == 0)
                {
                    pronounciationBytes = new byte[18];
                }
                else if (pronounciationBytes.Length > 0 && pronounciationBytes.Length <= 18)
                {
                    byte[] bs = (byte[])pronounciationBytes.Clone();
                    pronounciationBytes = new byte[18];
                    for (int i = 0; i < bs.Length; i++)
                    {
                        pronounciationBytes[i] = bs[i];
                    }
                    for (int i = bs.Length; i < 18; i++)
                    {
                        pronounciationBytes[i] = 0;
                    }
                }
                else
                {
                    byte[] bs = (byte[])pronounciationBytes.Clone();
                    pronounciationBytes = new byte[18];
                    for (int i = 0; i < 18; i++)
                    {
                        pronounciationBytes[i] = bs[i];
                    }
                }
            }
        }
        public string Mark {
            get {
                return mark;
            }
            set {
                mark = value;
            }
        }

        public byte[] MarkBytes {
            get {
                return markBytes;
            }
            set {
                // Same rule with a width of 42, the widest of the three; a 50-byte array keeps
                // bytes 0 to 41.
                markBytes = value;
                if (markBytes.Length == 0)
                {
                    markBytes = new byte[42];
                }
                else if (markBytes.Length > 0 && markBytes.Length <= 42)
                {
                    byte[] bs = (byte[])markBytes.Clone();
                    markBytes = new byte[42];
                    for (int i = 0; i < bs.Length; i++)
                    {
                        markBytes[i] = bs[i];
                    }
                    for (int i = bs.Length; i < 42; i++)
                    {
                        markBytes[i] = 0;
                    }
                }
                else
                {
                    byte[] bs = (byte[])markBytes.Clone();
                    markBytes = new byte[42];
                    for (int i = 0; i < 42; i++)
                    {
                        markBytes[i] = bs[i];
                    }
                }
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

        /// <summary>
        /// The stat properties store any int unchanged; no range is checked here, so negative or
        /// very large values are kept as given.
        /// </summary>
        public int MachinePower {
            get {
                return machinePower;
            }
            set {
                machinePower = value;
            }
        }

        public int Range {
            get {
                return range;
            }
            set {
                range = value;
            }
        }

        public int DirectAttack {
            get {
                return directAttack;
            }
            set {
                directAttack = value;
            }
        }

        public int IndirectAttack {
            get {
                return indirectAttack;
            }
            set {
                indirectAttack = value;
            }
        }

        public int Damage {
            get {
                return damage;
            }
            set {
                damage = value;
            }
        }

        public int Defence {
            get {
                return defence;
            }
            set {
                defence = value;
            }
        }

        public int Lianxie {
            get {
                return lianxie;
            }
            set {
                lianxie = value;
            }
        }

        public int DefenceOfSkill {
            get {
                return defenceOfSkill;
            }
            set {
                defenceOfSkill = value;
            }
        }

        public int AttackFront {
            get {
                return attackFront;
            }
            set {
                attackFront = value;
            }
        }

        public int AttackBack {
            get {
                return attackBack;
            }
            set {
                attackBack = value;
            }
        }

        public int AttackInterval {
            get {
                return attackInterval;
            }
            set {
                attackInterval = value;
            }
        }
        /// <summary>
        /// 深拷贝
        /// </summary>
        /// <returns></returns>
        public object Clone() {
            // MemberwiseClone copies the ints and string references and shares the byte arrays and
            // lp with the original.
            ArmsOfServices armsOfServices = (ArmsOfServices)this.MemberwiseClone();
            // Each byte array is copied and passed through its setter, which copies it again into
            // a new fixed-width array, so the clone never shares byte storage with the original.
            armsOfServices.NameBytes = (byte[])this.NameBytes.Clone();
            armsOfServices.PronounciationBytes = (byte[])this.PronounciationBytes.Clone();
            armsOfServices.MarkBytes = (byte[])this.MarkBytes.Clone();
            return armsOfServices;
        }
    }
}
