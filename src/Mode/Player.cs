/*
 * Models one character as a serializable, cloneable record. It holds names as both text and
 * fixed-width byte arrays, plain int stats and ids, and links to a Nation, ArmyGroup, BeachHead,
 * Skill, parents, a mate, and loved and hated characters. Every link is held twice, as an int
 * address and as a resolved object, and the two are set independently. The four byte-array setters
 * pad or cut input to 10 bytes for names and 18 for readings, always storing a new array. Clone
 * relies on those setters and on every array property having been set first.
 */
using System;
using System.Collections.Generic;

namespace Nobu13.Mode {
    /// <summary>
    /// 人物
    /// </summary>
    [Serializable]
    public class Player : ICloneable {
        private int id;
        /// <summary>
        /// Text first name; FirstNameBytes is not derived from it, so a change to one must be made
        /// to the other by the caller.
        /// </summary>
        private string firstName;
        /// <summary>
        /// 名字
        /// </summary>
        private byte[] firstNameBytes;
        private string firstPronounciation;
        /// <summary>
        /// 名字読み
        /// </summary>
        private byte[] firstPronounciationBytes;
        /// <summary>
        /// Text last name, likewise kept apart from LastNameBytes.
        /// </summary>
        private string lastName;
        /// <summary>
        /// 苗字
        /// </summary>
        private byte[] lastNameBytes;
        private string lastPronounciation;
        /// <summary>
        /// 苗字読み
        /// </summary>
        private byte[] lastPronounciationBytes;
        /// <summary>
        /// 名前
        /// </summary>
        private string fullName;
        /// <summary>
        /// あだ名
        /// </summary>
        private string idName;
        /// <summary>
        /// Each address field sits beside the object it points to, as nationAddress does beside
        /// nation; no setter resolves one from the other, so after an edit both must be updated or
        /// they disagree.
        /// </summary>
        private int nationAddress;
        private Nation nation;
        private int armyGroupAddress;
        private ArmyGroup armyGroup;
        private int beachHeadAddress;
        private BeachHead beachHead;
        private int style;
        private int justice;
        private int faceId;
        private int voiceId;
        private int teachMethodId;
        private int healthId;
        /// <summary>
        /// Gender and GenderId are separate fields; neither setter touches the other.
        /// </summary>
        private int gender;
        /// <summary>
        /// 性别
        /// </summary>
        private int genderId;
        private int yinju;
        private int wage;
        private int loyalty;
        /// <summary>
        /// ふへんてき
        /// </summary>
        private int growth;
        /// <summary>
        /// 统率
        /// </summary>
        private int command;
        private int force;
        private int inteligence;
        private int polity;
        /// <summary>
        /// Array of any length; nothing here fixes its size, and Clone copies it so the copy can be
        /// edited on its own.
        /// </summary>
        private int[] suitClassId;
        private int rankId;
        private int skillAddress;
        private Skill skill;
        private int bloodLine;
        /// <summary>
        /// BirthYear, Dieyear, ApperYear and StartWorkYear are plain ints stored as given; no
        /// setter checks their order or range.
        /// </summary>
        private int birthYear;
        private int dieyear;
        private int apperYear;
        private int startWorkYear;
        private int stateId;
        private int backgroundId;
        private int fartherAddress;
        /// <summary>
        /// A character can point to other Player objects, possibly forming cycles such as two mates
        /// pointing at each other; Clone shares these objects rather than copying them, so it never
        /// walks the graph.
        /// </summary>
        private Player farther;
        private int fosterFartherAddress;
        private Player fosterFarther;
        private int mateAddress;
        private Player mate;
        /// <summary>
        /// Loved and hated links come as parallel arrays of addresses and objects; nothing here
        /// ties their lengths together.
        /// </summary>
        private int[] lovedPlayerAddress;
        private Player[] lovedPlayer;
        private int[] hatedPlayerAddress;
        private Player[] hatedPlayer;
        /// <summary>
        /// Null until a caller assigns it; clones share the same dictionary.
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

        public string FirstName {
            get {
                return firstName;
            }
            set {
                firstName = value;
            }
        }

        public byte[] FirstNameBytes {
            get {
                return firstNameBytes;
            }
            set {
                // The field takes the caller's array only for the length checks; each branch then
                // stores a new 10-byte array. Null input leaves the field null and throws
                // NullReferenceException on the length check.
                firstNameBytes = value;
                if (firstNameBytes.Length == 0)
                {
                    // Empty input becomes ten zero bytes.
                    firstNameBytes = new byte[10];
                }
                else if (firstNameBytes.Length > 0 && firstNameBytes.Length <= 10)
                {
                    // For 1 to 10 bytes the input is copied to the front; with 6 bytes, indices 0
                    // to 5 hold it and 6 to 9 stay 0, since a new byte array starts zeroed.
                    byte[] bs =(byte[]) firstNameBytes.Clone();
                    firstNameBytes = new byte[10];
                    for (int i = 0; i < bs.Length; i++)
                    {
                        firstNameBytes[i] = bs[i];
                    }
                    for (int i = firstNameBytes.Length; i < 10; i++)
                    {
                        firstNameBytes[i] = 0;
                    }
                }
                else {
                    // Longer input is cut to its first 10 bytes; a 14-byte array drops bytes 10 to
                    // 13.
                    byte[] bs =(byte[]) firstNameBytes.Clone();
                    firstNameBytes = new byte[10];
                    for (int i = 0; i < 10; i++)
                    {
                        firstNameBytes[i] = bs[i];
                    }
                }
            }
        }

        public string FirstPronounciation {
            get {
                return firstPronounciation;
            }
            set {
                firstPronounciation = value;
            }
        }

        public byte[] FirstPronounciationBytes {
            get {
                return firstPronounciationBytes;
            }
            set {
                // Readings use a width of 18 instead of 10; empty input gives 18 zeros and longer
                // input keeps bytes 0 to 17.
                firstPronounciationBytes = value;
                if (firstPronounciationBytes.Length == 0)
                {
                    firstPronounciationBytes = new byte[18];
                }
                else if (firstPronounciationBytes.Length > 0 && firstPronounciationBytes.Length <= 18)
                {
                    // Pronunciation of 1 to 18 bytes: with 5 bytes, indices 0 to 4 hold it and 5
                    // to 17 stay 0.
                    byte[] bs =(byte[]) firstPronounciationBytes.Clone();
                    firstPronounciationBytes = new byte[18];
                    for (int i = 0; i < bs.Length; i++)
                    {
                        firstPronounciationBytes[i] = bs[i];
                    }
                    for (int i = firstPronounciationBytes.Length; i < 18; i++)
                    {
                        firstPronounciationBytes[i] = 0;
                    }
                }
                else
                {
                    // Over 18 bytes keeps the first 18.
                    byte[] bs =(byte[]) firstPronounciationBytes.Clone();
                    firstPronounciationBytes = new byte[18];
                    for (int i = 0; i < 18; i++)
                    {
                        firstPronounciationBytes[i] = bs[i];
                    }
                }
            }
        }

        public string LastName {
            get {
                return lastName;
            }
            set {
                lastName = value;
            }
        }

        public byte[] LastNameBytes {
            get {
                return lastNameBytes;
            }
            set {
                // The last name follows the first-name rule exactly, with width 10.
                lastNameBytes = value;
                if (lastNameBytes.Length == 0)
                {
                    lastNameBytes = new byte[10];
                }
                else if (lastNameBytes.Length > 0 && lastNameBytes.Length <= 10)
                {
                    byte[] bs =(byte[]) lastNameBytes.Clone();
                    lastNameBytes = new byte[10];
                    for (int i = 0; i < bs.Length; i++)
                    {
                        lastNameBytes[i] = bs[i];
                    }
                    for (int i = lastNameBytes.Length; i < 10; i++)
                    {
                        lastNameBytes[i] = 0;
                    }
                }
                else
                {
                    // A 12-byte last name keeps bytes 0 to 9.
                    byte[] bs =(byte[]) lastNameBytes.Clone();
                    lastNameBytes = new byte[10];
                    for (int i = 0; i < 10; i++)
                    {
                        lastNameBytes[i] = bs[i];
                    }
                }
            }
        }

        public string LastPronounciation {
            get {
                return lastPronounciation;
            }
            set {
                lastPronounciation = value;
            }
        }

        public byte[] LastPronounciationBytes {
            get {
                return lastPronounciationBytes;
            }
            set {
                // The last reading follows the first-reading rule with width 18; a 20-byte array
                // keeps 18 bytes and drops the last 2.
                lastPronounciationBytes = value;
                if (lastPronounciationBytes.Length == 0)
                {
                    lastPronounciationBytes = new byte[18];
                }
                else if (lastPronounciationBytes.Length > 0 && lastPronounciationBytes.Length <= 18)
                {
                    byte[] bs = (byte[])lastPronounciationBytes.Clone();
                    lastPronounciationBytes = new byte[18];
                    for (int i = 0; i < bs.Length; i++)
                    {
                        lastPronounciationBytes[i] = bs[i];
                    }
                    for (int i = lastPronounciationBytes.Length; i < 18; i++)
                    {
                        lastPronounciationBytes[i] = 0;
                    }
                }
                else
                {
                    byte[] bs = (byte[])lastPronounciationBytes.Clone();
                    lastPronounciationBytes = new byte[18];
                    for (int i = 0; i < 18; i++)
                    {
                        lastPronounciationBytes[i] = bs[i];
                    }
                }
            }
        }

        /// <summary>
        /// FullName is stored separately and is not built from FirstName and LastName.
        /// </summary>
        public string FullName {
            get {
                return fullName;
            }
            set {
                fullName = value;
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
        /// NationAddress is a plain int; setting it does not load or change Nation.
        /// </summary>
        public int NationAddress {
            get {
                return nationAddress;
            }
            set {
                nationAddress = value;
            }
        }

        /// <summary>
        /// Holds a Nation object, which can in turn point back to a Player as Host; Clone keeps
        /// this reference shared.
        /// </summary>
        public Nation Nation {
            get {
                return nation;
            }
            set {
                nation = value;
            }
        }

        public int ArmyGroupAddress {
            get {
                return armyGroupAddress;
            }
            set {
                armyGroupAddress = value;
            }
        }

        /// <summary>
        /// ArmyGroup and BeachHead, like Nation, are stored as objects beside their addresses and
        /// are shared by Clone.
        /// </summary>
        public ArmyGroup ArmyGroup {
            get {
                return armyGroup;
            }
            set {
                armyGroup = value;
            }
        }

        public int BeachHeadAddress {
            get {
                return beachHeadAddress;
            }
            set {
                beachHeadAddress = value;
            }
        }

        public BeachHead BeachHead {
            get {
                return beachHead;
            }
            set {
                beachHead = value;
            }
        }

        /// <summary>
        /// Style, Justice and the other int properties store any value unchanged; ranges are not
        /// checked here.
        /// </summary>
        public int Style {
            get {
                return style;
            }
            set {
                style = value;
            }
        }

        public int Justice {
            get {
                return justice;
            }
            set {
                justice = value;
            }
        }

        public int FaceId {
            get {
                return faceId;
            }
            set {
                faceId = value;
            }
        }

        public int VoiceId {
            get {
                return voiceId;
            }
            set {
                voiceId = value;
            }
        }

        public int TeachMethodId {
            get {
                return teachMethodId;
            }
            set {
                teachMethodId = value;
            }
        }

        public int HealthId {
            get {
                return healthId;
            }
            set {
                healthId = value;
            }
        }

        public int Gender {
            get {
                return gender;
            }
            set {
                gender = value;
            }
        }

        public int GenderId {
            get {
                return genderId;
            }
            set {
                genderId = value;
            }
        }

        public int Yinju {
            get {
                return yinju;
            }
            set {
                yinju = value;
            }
        }

        public int Wage {
            get {
                return wage;
            }
            set {
                wage = value;
            }
        }

        public int Loyalty {
            get {
                return loyalty;
            }
            set {
                loyalty = value;
            }
        }

        public int Growth {
            get {
                return growth;
            }
            set {
                growth = value;
            }
        }

        /// <summary>
        /// Command, Force, Inteligence and Polity are plain ints with no clamping, so a negative or
        /// oversized value set here is kept as given.
        /// </summary>
        public int Command {
            get {
                return command;
            }
            set {
                command = value;
            }
        }

        public int Force {
            get {
                return force;
            }
            set {
                force = value;
            }
        }

        public int Inteligence {
            get {
                return inteligence;
            }
            set {
                inteligence = value;
            }
        }

        public int Polity {
            get {
                return polity;
            }
            set {
                polity = value;
            }
        }

        /// <summary>
        /// The setter stores the caller's array itself, unlike the byte-name setters, so later
        /// edits to that array show through here.
        /// </summary>
        public int[] SuitClassId {
            get {
                return suitClassId;
            }
            set {
                suitClassId = value;
            }
        }

        public int RankId {
            get {
                return rankId;
            }
            set {
                rankId = value;
            }
        }

        public int SkillAddress {
            get {
                return skillAddress;
            }
            set {
                skillAddress = value;
            }
        }

        /// <summary>
        /// Skill is held as an object beside SkillAddress; Clone shares the Skill object with the
        /// original.
        /// </summary>
        public Skill Skill {
            get {
                return skill;
            }
            set {
                skill = value;
            }
        }

        public int BloodLine {
            get {
                return bloodLine;
            }
            set {
                bloodLine = value;
            }
        }

        public int BirthYear {
            get {
                return birthYear;
            }
            set {
                birthYear = value;
            }
        }

        public int Dieyear {
            get {
                return dieyear;
            }
            set {
                dieyear = value;
            }
        }

        public int ApperYear {
            get {
                return apperYear;
            }
            set {
                apperYear = value;
            }
        }

        public int StartWorkYear {
            get {
                return startWorkYear;
            }
            set {
                startWorkYear = value;
            }
        }

        public int StateId {
            get {
                return stateId;
            }
            set {
                stateId = value;
            }
        }

        public int BackgroundId {
            get {
                return backgroundId;
            }
            set {
                backgroundId = value;
            }
        }

        public int FartherAddress {
            get {
                return fartherAddress;
            }
            set {
                fartherAddress = value;
            }
        }

        /// <summary>
        /// Farther, FosterFarther and Mate are Player objects that stay null until assigned; Clone
        /// copies only the reference.
        /// </summary>
        public Player Farther {
            get {
                return farther;
            }
            set {
                farther = value;
            }
        }

        public int FosterFartherAddress {
            get {
                return fosterFartherAddress;
            }
            set {
                fosterFartherAddress = value;
            }
        }

        public Player FosterFarther {
            get {
                return fosterFarther;
            }
            set {
                fosterFarther = value;
            }
        }

        public int MateAddress {
            get {
                return mateAddress;
            }
            set {
                mateAddress = value;
            }
        }

        /// <summary>
        /// Mate is set on this character only; nothing sets the other character's Mate in return.
        /// </summary>
        public Player Mate {
            get {
                return mate;
            }
            set {
                mate = value;
            }
        }

        /// <summary>
        /// LovedPlayerAddress and LovedPlayer are set separately, so their lengths and entries can
        /// differ.
        /// </summary>
        public int[] LovedPlayerAddress {
            get {
                return lovedPlayerAddress;
            }
            set {
                lovedPlayerAddress = value;
            }
        }

        /// <summary>
        /// Like SuitClassId, the array setters keep the caller's array, so shared arrays change
        /// together until Clone copies them.
        /// </summary>
        public Player[] LovedPlayer {
            get {
                return lovedPlayer;
            }
            set {
                lovedPlayer = value;
            }
        }

        public int[] HatedPlayerAddress {
            get {
                return hatedPlayerAddress;
            }
            set {
                hatedPlayerAddress = value;
            }
        }

        public Player[] HatedPlayer {
            get {
                return hatedPlayer;
            }
            set {
                hatedPlayer = value;
            }
        }
        /// <summary>
        /// 深拷贝
        /// </summary>
        /// <returns></returns>
        public object Clone() {
            // MemberwiseClone gives a copy whose fields all still point at the original's arrays
            // and objects; the lines below replace only the arrays.
            Player pl = (Player)this.MemberwiseClone();
            // Passing a copy through each byte setter yields a fresh fixed-width array, so editing
            // the clone's names never changes the original.
            pl.FirstNameBytes = (byte[])this.FirstNameBytes.Clone();
            pl.LastNameBytes = (byte[])this.LastNameBytes.Clone();
            pl.FirstPronounciationBytes = (byte[])this.FirstPronounciationBytes.Clone();
            pl.LastPronounciationBytes = (byte[])this.LastPronounciationBytes.Clone();
            // Int arrays are copied directly; every array read here must be non-null, or Clone
            // throws NullReferenceException before returning.
            pl.SuitClassId = (int[])this.SuitClassId.Clone();
            pl.LovedPlayerAddress = (int[])this.LovedPlayerAddress.Clone();
            // Copying the Player array gives a new array holding the same Player objects, so
            // replacing an entry in the clone is independent but editing a listed Player affects
            // both.
            pl.LovedPlayer = (Player[])this.LovedPlayer.Clone();
            pl.HatedPlayerAddress = (int[])this.HatedPlayerAddress.Clone();
            // Hated links get the same treatment as loved ones: addresses are copied and Player
            // objects are shared.
            pl.HatedPlayer = (Player[])this.HatedPlayer.Clone();
            return pl;
        }
    }
}
