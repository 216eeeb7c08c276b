/*
 * Holds one building record: its id, display strings with fixed-width encoded byte forms, size,
 * durability, income values and a Special array. Each byte-array setter normalizes its input to
 * 10, 26 or 42 bytes by padding with zeros or truncating, so each buffer keeps its record field
 * width. Clone makes Special independent but leaves the byte arrays and lp shared with the copy.
 */
using System;
using System.Collections.Generic;
namespace Nobu13.Mode
{
    [Serializable]
    public class Building : ICloneable
    {
        #region Property

        /// <summary>
        /// 建筑Id
        /// </summary>
        int id;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 建筑名称
        /// </summary>
        string name=null;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// 建筑名称只占10bytes（不足10bytes用00来补）
        /// </summary>
        byte[] nameBytes;
        /// <summary>
        /// The setter expects a non-null array and always ends with a new 10-byte buffer. For
        /// example, 4 input bytes give 4 copied bytes and 6 zeros, 15 input bytes keep their first
        /// 10, and an empty array gives 10 zeros.
        /// </summary>
        public byte[] NameBytes
        {
            get { return nameBytes; }
            set
            {
                // The value is stored only so the branches can read its length and copy from it;
                // each branch then swaps in a fresh buffer.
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
        string pronounciation=null;
        public string Pronounciation
        {
            get { return pronounciation; }
            set { pronounciation = value; }
        }
        byte[] pronounciationBytes;
        /// <summary>
        /// The width here is 26 bytes: a 20-byte reading gets 6 trailing zeros, and a 30-byte
        /// reading loses its last 4 bytes.
        /// </summary>
        public byte[] PronounciationBytes
        {
            get { return pronounciationBytes; }
            set
            {
                pronounciationBytes = value;
                if (pronounciationBytes.Length == 0)//没有大于0
                    this.pronounciationBytes = new byte[26];

                else if (pronounciationBytes.Length > 0 && pronounciationBytes.Length <= 26)
                {
                    byte[] temp = (byte[])pronounciationBytes.Clone();
                    this.pronounciationBytes = new byte[26];
                    for (int i = 0; i < temp.Length; i++)
                        pronounciationBytes[i] = temp[i];
                    for (int i = temp.Length; i < 26; i++)
                        pronounciationBytes[i] = 0x00;
                }
                else//大于26的要截断取前26位
                {
                    byte[] temp = (byte[])pronounciationBytes.Clone();
                    this.pronounciationBytes = new byte[26];
                    for (int i = 0; i < 26; i++)
                        pronounciationBytes[i] = temp[i];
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
        byte[] markBytes;
        /// <summary>
        /// The width here is 42 bytes: 40 input bytes gain 2 zeros, while 50 input bytes are cut to
        /// their first 42.
        /// </summary>
        public byte[] MarkBytes
        {
            get { return markBytes; }
            set
            {
                markBytes = value;
                if (markBytes.Length == 0)//没有大于0
                    this.markBytes = new byte[42];

                else if (markBytes.Length > 0 && markBytes.Length <= 42)
                {
                    byte[] temp = (byte[])markBytes.Clone();
                    this.markBytes = new byte[42];
                    for (int i = 0; i < temp.Length; i++)
                        markBytes[i] = temp[i];
                    for (int i = temp.Length; i < 42; i++)
                        markBytes[i] = 0x00;
                }
                else//大于42的要截断取前42位
                {
                    byte[] temp = (byte[])markBytes.Clone();
                    this.markBytes = new byte[42];
                    for (int i = 0; i < 42; i++)
                        markBytes[i] = temp[i];
                }
            }
        }
        string idName=null;
        public string IdName
        {
            get { return idName; }
            set { idName = value; }
        }
        /// <summary>
        /// 最大耐久度
        /// </summary>
        int maxDurability;
        public int MaxDurability
        {
            get { return maxDurability; }
            set { maxDurability = value; }
        }
        /// <summary>
        /// 生产力
        /// </summary>
        int incom;
        public int Incom
        {
            get { return incom; }
            set { incom = value; }
        }
        /// <summary>
        /// 长度
        /// </summary>
        int length;
        public int Length
        {
            get { return length; }
            set { length = value; }
        }
        /// <summary>
        /// 宽度
        /// </summary>
        int width;
        public int Width
        {
            get { return width; }
            set { width = value; }
        }/// <summary>
        /// 消费
        /// </summary>
         int[] special;
         /// <summary>
         /// This is an integer array documented as consumption; Clone copies it, so each clone owns
         /// its values.
         /// </summary>
         public int[] Special
         {
             get { return special; }
             set { special = value; }
         }
        #endregion


        /// <summary>
        /// Makes a memberwise copy and duplicates only Special. NameBytes, PronounciationBytes,
        /// MarkBytes and lp still refer to the same objects as the source. Writing into one of
        /// those arrays in place therefore affects both records, while assigning a new array
        /// through a setter affects only one. Special must be non-null.
        /// </summary>
        public object Clone()
        {
            Building building = (Building)this.MemberwiseClone();
            building.Special = (int[])this.Special.Clone();
            return building;
        }

        //top--langPack
        public Dictionary<string, int> lp;
    }
}
