/*
 * Serializable, cloneable character skill: an id, a name and a mark each held as text and raw
 * bytes, plus integer rank, power and energy, all exposed through plain get/set properties. Clone
 * gives a copy whose byte arrays can be edited without touching the source.
 */
using System;


namespace Nobu13.Mode {
    [Serializable]
    public class PlayerSkill : ICloneable {
        private int id;
        private string nameString;
        private byte[] nameBytes;
        private string markString;
        private byte[] markBytes;
        private int rank;
        private int power;
        private int energy;

        public int Id {
            get { return id; }
            set { id = value; }
        }
        public string NameString {
            get { return nameString; }
            set { nameString = value; }
        }

        public byte[] NameBytes {
            get { return nameBytes; }
            set { nameBytes = value; }
        }

        public string MarkString {
            get { return markString; }
            set { markString = value; }
        }

        public byte[] MarkBytes {
            get { return markBytes; }
            set { markBytes = value; }
        }

        public int Rank {
            get { return rank; }
            set { rank = value; }
        }

        public int Power {
            get { return power; }
            set { power = value; }
        }

        public int Energy {
            get { return energy; }
            set { energy = value; }
        }

        /// <summary>
        /// MemberwiseClone copies the ints and string references, which is enough because strings
        /// are immutable. Both byte arrays are cloned again so edits to the copy stay separate.
        /// Both arrays must be non-null, or the Clone calls throw NullReferenceException.
        /// </summary>
        public object Clone() {
            PlayerSkill SkillTemp = (PlayerSkill)MemberwiseClone();
            SkillTemp.NameBytes = (byte[])NameBytes.Clone();
            SkillTemp.MarkBytes = (byte[])MarkBytes.Clone();
            return SkillTemp;
        }
    }
}
