/*
 * Holds one technique's editable values: text fields each paired with a byte form, numeric stats,
 * three int arrays and a reference to another Technique. The byte setters force every byte form to
 * a fixed width: 10 bytes for the name, 20 for the reading and 44 for the mark. Clone gives a copy
 * whose arrays are independent of the original.
 */
namespace Nobu13.Mode
{
    using static Nobu13.Mode.StaticMode;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Being Serializable, a serialized copy also carries lp and the linked NeededTechnique.
    /// </summary>
    [Serializable]
    public class Technique : ICloneable
    {
        private int id;
        private string name;
        /// <summary>
        /// Always exactly 10 bytes once set through NameBytes; the name string is not derived from
        /// it.
        /// </summary>
        private byte[] nameBytes;
        private string mark;
        private byte[] markBytes;
        private string pronounciation;
        private byte[] pronounciationBytes;
        private string idName;
        private int kind;
        /// <summary>
        /// neededTechniqueAddress and neededTechnique are separate fields, and setting either one
        /// leaves the other unchanged.
        /// </summary>
        private int neededTechniqueAddress;
        private Technique neededTechnique;
        private int rank;
        private int hardness;
        private int cost;
        private int attack;
        private int defence;
        private int damage;
        private int range;
        private int attackInterval;
        private int machinePower;
        private int energy;
        private int power;
        private int effect;
        private int lianxie;
        /// <summary>
        /// No length is enforced for these three arrays, unlike the byte fields.
        /// </summary>
        private int[] halfKilled;
        private int[] preventAbnormal;
        private int[] income;
        /// <summary>
        /// A public field outside the property set. Clone copies only its reference, so a clone and
        /// its source share one dictionary.
        /// </summary>
        public Dictionary<string, int> lp;

        /// <summary>
        /// MemberwiseClone gives a shallow copy, then the three byte arrays and three int arrays
        /// are cloned so they are not shared, while NeededTechnique and lp still point to the same
        /// objects. All six arrays must be non-null or this throws NullReferenceException.
        /// </summary>
        public object Clone()
        {
            Technique technique = (Technique)base.MemberwiseClone();
            technique.NameBytes = (byte[])this.NameBytes.Clone();
            technique.PronounciationBytes = (byte[])this.PronounciationBytes.Clone();
            technique.MarkBytes = (byte[])this.MarkBytes.Clone();
            technique.HalfKilled = (int[])this.HalfKilled.Clone();
            technique.PreventAbnormal = (int[])this.PreventAbnormal.Clone();
            technique.Income = (int[])this.Income.Clone();
            return technique;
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

        /// <summary>
        /// A plain string with no link to NameBytes; setting Name leaves the stored bytes
        /// unchanged.
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// The getter returns the stored array itself, so changes to its elements skip the length
        /// normalizing done in the setter.
        /// </summary>
        public byte[] NameBytes
        {
            get
            {
                return this.nameBytes;
            }
            // Normalizes any input to a fresh 10-byte array and never keeps the caller's array.
            // Empty input becomes ten zero bytes, 1 to 10 bytes are copied and padded with zeros,
            // and longer input keeps only its first 10 bytes. A null value throws at the Length
            // check.
            set
            {
                this.nameBytes = value;
                if (this.nameBytes.Length == 0)
                {
                    this.nameBytes = new byte[10];
                }
                else if ((this.nameBytes.Length > 0) && (this.nameBytes.Length <= 10))
                {
                    // For example, a 4-byte value fills indexes 0 to 3 and the second loop zeroes
                    // 4 to 9, while a 14-byte value goes to the else branch and loses bytes 10 to
                    // 13.
                    byte[] bs = (byte[])this.nameBytes.Clone();
                    this.nameBytes = new byte[10];
                    int index = 0;
                    while (index < bs.Length)
                    {
                        this.nameBytes[index] = bs[index];
                        index++;
                    }
                    // Resets index to the input length before padding, so the loop from there up
                    // to 10 writes only the zero tail.
                    index = bs.Length;
                    while (index < 10)
                    {
                        this.nameBytes[index] = 0;
                        index++;
                    }
                }
                else
                {
                    // Reached only when the input is longer than 10 bytes, so reading bs at
                    // indexes 0 to 9 stays in range.
                    byte[] bs = (byte[])this.nameBytes.Clone();
                    this.nameBytes = new byte[10];
                    for (int i = 0; i < 10; i++)
                    {
                        this.nameBytes[i] = bs[i];
                    }
                }
            }
        }

        public string Mark
        {
            get
            {
                return this.mark;
            }
            set
            {
                this.mark = value;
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
                // Same normalizing as NameBytes with a width of 44: a 30-byte value gains 14 zero
                // bytes, and a 50-byte value is cut to its first 44.
                this.markBytes = value;
                if (this.markBytes.Length == 0)
                {
                    this.markBytes = new byte[44];
                }
                else if ((this.markBytes.Length > 0) && (this.markBytes.Length <= 44))
                {
                    // The field is replaced on the next line, so this clone is what the copy loop
                    // reads from.
                    byte[] bs = (byte[])this.markBytes.Clone();
                    this.markBytes = new byte[44];
                    int index = 0;
                    while (index < bs.Length)
                    {
                        this.markBytes[index] = bs[index];
                        index++;
                    }
                    index = bs.Length;
                    while (index < 44)
                    {
                        this.markBytes[index] = 0;
                        index++;
                    }
                }
                else
                {
                    byte[] bs = (byte[])this.markBytes.Clone();
                    this.markBytes = new byte[44];
                    for (int i = 0; i < 44; i++)
                    {
                        this.markBytes[i] = bs[i];
                    }
                }
            }
        }

        public string Pronounciation
        {
            get
            {
                return this.pronounciation;
            }
            set
            {
                this.pronounciation = value;
            }
        }

        public byte[] PronounciationBytes
        {
            get
            {
                return this.pronounciationBytes;
            }
            set
            {
                // Same normalizing with a width of 20: an 8-byte reading is padded with 12 zeros,
                // and a 25-byte one loses its last 5 bytes.
                this.pronounciationBytes = value;
                if (this.pronounciationBytes.Length == 0)
                {
                    this.pronounciationBytes = new byte[20];
                }
                else if ((this.pronounciationBytes.Length > 0) && (this.pronounciationBytes.Length <= 20))
                {
                    byte[] bs = (byte[])this.pronounciationBytes.Clone();
                    this.pronounciationBytes = new byte[20];
                    int index = 0;
                    while (index < bs.Length)
                    {
                        this.pronounciationBytes[index] = bs[index];
                        index++;
                    }
                    index = bs.Length;
                    while (index < 20)
                    {
                        this.pronounciationBytes[index] = 0;
                        index++;
                    }
                }
                else
                {
                    byte[] bs = (byte[])this.pronounciationBytes.Clone();
                    this.pronounciationBytes = new byte[20];
                    for (int i = 0; i < 20; i++)
                    {
                        this.pronounciationBytes[i] = bs[i];
                    }
                }
            }
        }

        public string IdName
        {
            get
            {
                return this.idName;
            }
            set
            {
                this.idName = value;
            }
        }

        public int Kind
        {
            get
            {
                return this.kind;
            }
            set
            {
                this.kind = value;
            }
        }

        public int NeededTechniqueAddress
        {
            get
            {
                return this.neededTechniqueAddress;
            }
            set
            {
                this.neededTechniqueAddress = value;
            }
        }

        /// <summary>
        /// Unlike the other members this is internal, so only code in this assembly can read or set
        /// the linked Technique.
        /// </summary>
        internal Technique NeededTechnique
        {
            get
            {
                return this.neededTechnique;
            }
            set
            {
                this.neededTechnique = value;
            }
        }

        /// <summary>
        /// This and the following stats up to Lianxie are plain ints stored as given, with no range
        /// checks.
        /// </summary>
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

        public int Hardness
        {
            get
            {
                return this.hardness;
            }
            set
            {
                this.hardness = value;
            }
        }

        public int Cost
        {
            get
            {
                return this.cost;
            }
            set
            {
                this.cost = value;
            }
        }

        public int Attack
        {
            get
            {
                return this.attack;
            }
            set
            {
                this.attack = value;
            }
        }

        public int Defence
        {
            get
            {
                return this.defence;
            }
            set
            {
                this.defence = value;
            }
        }

        public int Damage
        {
            get
            {
                return this.damage;
            }
            set
            {
                this.damage = value;
            }
        }

        public int Range
        {
            get
            {
                return this.range;
            }
            set
            {
                this.range = value;
            }
        }

        public int AttackInterval
        {
            get
            {
                return this.attackInterval;
            }
            set
            {
                this.attackInterval = value;
            }
        }

        public int MachinePower
        {
            get
            {
                return this.machinePower;
            }
            set
            {
                this.machinePower = value;
            }
        }

        public int Energy
        {
            get
            {
                return this.energy;
            }
            set
            {
                this.energy = value;
            }
        }

        public int Power
        {
            get
            {
                return this.power;
            }
            set
            {
                this.power = value;
            }
        }

        public int Effect
        {
            get
            {
                return this.effect;
            }
            set
            {
                this.effect = value;
            }
        }

        public int Lianxie
        {
            get
            {
                return this.lianxie;
            }
            set
            {
                this.lianxie = value;
            }
        }

        /// <summary>
        /// The getters of the three arrays return the stored array itself, so callers that modify
        /// elements change this object directly; only Clone makes separate copies.
        /// </summary>
        public int[] HalfKilled
        {
            get
            {
                return this.halfKilled;
            }
            set
            {
                this.halfKilled = value;
            }
        }

        public int[] PreventAbnormal
        {
            get
            {
                return this.preventAbnormal;
            }
            set
            {
                this.preventAbnormal = value;
            }
        }

        public int[] Income
        {
            get
            {
                return this.income;
            }
            set
            {
                this.income = value;
            }
        }
    }
}
