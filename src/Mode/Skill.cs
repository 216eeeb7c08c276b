/*
 * Holds one battle skill record: its id, its display strings, fixed-width encoded byte forms of
 * those strings, and its numeric values. Each byte-array setter normalizes its input to a fixed
 * width by padding short arrays with zeros and cutting long ones, so the stored buffers always
 * match the record's field sizes of 10, 44 and 20 bytes. Clone gives the copy its own byte arrays
 * and its own Special array, so edits to a working copy leave the source untouched. The strings
 * are immutable, and lp is shared between the source and the copy.
 */
using System;
using System.Collections.Generic;
namespace Nobu13.Mode
{
    [Serializable]
    public class Skill : ICloneable
    {
        /// <summary>
        /// 战法Id
        /// </summary>
        int id;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 战法名称
        /// </summary>
        string name=null;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// 战法名称只占10bytes（不足10bytes用00来补）
        /// </summary>
        byte[] nameBytes;
        /// <summary>
        /// The setter expects a non-null array and always ends up holding a fresh 10-byte buffer,
        /// never the caller's array. For example, 6 input bytes are copied and bytes 6 to 9 stay
        /// zero. A 12-byte value keeps only its first 10 bytes, and an empty array becomes 10 zero
        /// bytes.
        /// </summary>
        public byte[] NameBytes
        {
            get { return nameBytes; }
            set
            {
                // The incoming array is stored first only so that the branches below can read its
                // length and copy from it; every branch then replaces the field.
                nameBytes = value;
                if (nameBytes.Length == 0)//没有大于0
                    this.nameBytes = new byte[10];

                else if (nameBytes.Length > 0 && nameBytes.Length <= 10)
                {
                    byte[] temp = (byte[])nameBytes.Clone();
                    this.nameBytes = new byte[10];
                    for (int i = 0; i < temp.Length; i++)
                        nameBytes[i] = temp[i];
                    for (int i = temp.Length; i < 10; i++)
                        nameBytes[i] = 0x00;
                }
                else//大于10的要截断取前10位
                {
                    byte[] temp = (byte[])nameBytes.Clone();
                    this.nameBytes = new byte[10];
                    for (int i = 0; i < 10; i++)
                        nameBytes[i] = temp[i];
                }
            }
        }
        /// <summary>
        /// 说明
        /// </summary>
        string mark=null;
        public string Mark
        {
            get { return mark; }
            set { mark = value; }
        }
        /// <summary>
        /// 说明只占44bytes（不足44bytes用00来补）
        /// </summary>
        byte[] markBytes;
        /// <summary>
        /// The same padding rule applies with a 44-byte width: 30 input bytes become 30 copied
        /// bytes plus 14 zeros, and 50 input bytes lose their last 6.
        /// </summary>
        public byte[] MarkBytes
        {
            get { return markBytes; }
            set
            {
                markBytes = value;
                if (markBytes.Length == 0)//没有大于0
                    this.markBytes = new byte[44];

                else if (markBytes.Length > 0 && markBytes.Length <= 44)
                {
                    byte[] temp = (byte[])markBytes.Clone();
                    this.markBytes = new byte[44];
                    for (int i = 0; i < temp.Length; i++)
                        markBytes[i] = temp[i];
                    for (int i = temp.Length; i < 44; i++)
                        markBytes[i] = 0x00;
                }
                else//大于44的要截断取前44位
                {
                    byte[] temp = (byte[])markBytes.Clone();
                    this.markBytes = new byte[44];
                    for (int i = 0; i < 44; i++)
                        markBytes[i] = temp[i];
                }
            }
        }
        string pronounciation=null;
        public string Pronounciation
        {
            get { return pronounciation; }
            set { pronounciation = value; }
        }
        byte[] pronounciationBytes;
        /// <summary>
        /// The same rule applies with a 20-byte width: an empty or short reading is zero-filled to
        /// 20 bytes, and a longer one is cut at byte 20.
        /// </summary>
        public byte[] PronounciationBytes
        {
            get { return pronounciationBytes; }
            set{
                pronounciationBytes = value;
                if (pronounciationBytes.Length == 0)//没有大于0
                    this.pronounciationBytes = new byte[20];

                else if (pronounciationBytes.Length > 0 && pronounciationBytes.Length <= 20)
                {
                    byte[] temp = (byte[])pronounciationBytes.Clone();
                    this.pronounciationBytes = new byte[20];
                    for (int i = 0; i < temp.Length; i++)
                        pronounciationBytes[i] = temp[i];
                    for (int i = temp.Length; i < 20; i++)
                        pronounciationBytes[i] = 0x00;
                }
                else//大于20的要截断取前20位
                {
                    byte[] temp = (byte[])pronounciationBytes.Clone();
                    this.pronounciationBytes = new byte[20];
                    for (int i = 0; i < 20; i++)
                        pronounciationBytes[i] = temp[i];
                }
            }
        }
        /// <summary>
        /// This is the label text that the skill drop-down offers in the property grid.
        /// </summary>
        string idName=null;
        public string IdName
        {
            get { return idName; }
            set { idName = value; }
        }
        /// <summary>
        /// 战法系统
        /// </summary>
        int kind;
        public int Kind
        {
            get { return kind; }
            set { kind = value; }
        }
        /// <summary>
        /// 威力
        /// </summary>
        int power;
        public int Power
        {
            get { return power; }
            set { power = value; }
        }
        /// <summary>
        /// 斗志
        /// </summary>
        int energy;
        public int Energy
        {
            get { return energy; }
            set { energy = value; }
        }
        /// <summary>
        /// 等级
        /// </summary>
        int rank;
        public int Rank
        {
            get { return rank; }
            set { rank = value; }
        }
        /// <summary>
        /// 发动条件
        /// </summary>
        int[] special;
        /// <summary>
        /// This is an array of activation condition values; Clone copies it, so a cloned skill can
        /// change it independently.
        /// </summary>
        public int[] Special
        {
            get { return special; }
            set { special = value; }
        }

        /// <summary>
        /// Starts from a memberwise copy, then replaces the three byte buffers and Special with
        /// copies. Assigning through the byte setters reruns the width rule, which changes nothing
        /// on arrays already at full width. All four arrays must be set before cloning.
        /// </summary>
        public object Clone()
        {
            Skill skill = (Skill)this.MemberwiseClone();
            skill.NameBytes = (byte[])this.NameBytes.Clone();
            skill.MarkBytes = (byte[])this.MarkBytes.Clone(); 
            skill.PronounciationBytes = (byte[])this.PronounciationBytes.Clone();
            skill.Special = (int[])this.Special.Clone();
            return skill;
        }

        //top--langPack
        public Dictionary<string, int> lp;
    }
}
