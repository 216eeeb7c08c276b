/*
 * Models a stronghold record and its separate name record. BeachHead keeps both the raw addresses
 * for its name, army group and host and the objects those addresses resolve to. The object fields
 * stay null until Nobu13Manager's linking step fills them from the address maps. BeachHeadName
 * stores name and reading strings with 10-byte encoded forms, which its setters pad with zeros or
 * truncate. Both Clone methods are memberwise, so copies share the referenced objects and arrays.
 */
using System;
using System.Collections.Generic;
namespace Nobu13.Mode
{
    public class BeachHead:ICloneable
    {
        #region Property
        /// <summary>
        /// id
        /// </summary>
        int id;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        string idName = null;
        /// <summary>
        /// This label takes the form id, tab, name, for example "12\t" followed by the linked name,
        /// or just "12\t" when no name record matched; it is set during linking.
        /// </summary>
        public string IdName
        {
            get { return idName; }
            set { idName = value; }
        }
        /// <summary>
        /// 兵力
        /// </summary>
        int soldier;
        public int Soldier
        {
            get { return soldier; }
            set { soldier = value; }
        }
        /// <summary>
        /// 伤兵
        /// </summary>
        int injured;
        public int Injured
        {
            get { return injured; }
            set { injured = value; }
        }
        /// <summary>
        /// 马匹
        /// </summary>
        int horse;
        public int Horse
        {
            get { return horse; }
            set { horse = value; }
        }
        /// <summary>
        /// 铁炮
        /// </summary>
        int gun;
        public int Gun
        {
            get { return gun; }
            set { gun = value; }
        }
        /// <summary>
        /// 破城槌
        /// </summary>
        int pochengchui;
        public int Pochengchui
        {
            get { return pochengchui; }
            set { pochengchui = value; }
        }
        /// <summary>
        /// 攻城櫓
        /// </summary>
        int gongchenglu;
        public int Gongchenglu
        {
            get { return gongchenglu; }
            set { gongchenglu = value; }
        }
        /// <summary>
        /// 大筒
        /// </summary>
        int datong;
        public int Datong
        {
            get { return datong; }
            set { datong = value; }
        }
        /// <summary>
        /// 士气
        /// </summary>
        int morale;
        public int Morale
        {
            get { return morale; }
            set { morale = value; }
        }
        /// <summary>
        /// 体力
        /// </summary>
        int energy;
        public int Energy
        {
            get { return energy; }
            set { energy = value; }
        }
        /// <summary>
        /// This is the linked name record; it is null when NameAddress matched no entry in the name
        /// address map.
        /// </summary>
        BeachHeadName name;
        public BeachHeadName Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// This raw address is used as the key when Name is linked.
        /// </summary>
        int nameAddress;
        public int NameAddress
        {
            get { return nameAddress; }
            set { nameAddress = value; }
        }
        ArmyGroup armyGroup;
        public ArmyGroup ArmyGroup
        {
            get { return armyGroup; }
            set { armyGroup = value; }
        }
        /// <summary>
        /// This is the key for linking ArmyGroup; an address missing from the army group map leaves
        /// ArmyGroup null.
        /// </summary>
        int armyGroupAddress;
        public int ArmyGroupAddress
        {
            get { return armyGroupAddress; }
            set { armyGroupAddress = value; }
        }
        Player host;
        public Player Host
        {
            get { return host; }
            set { host = value; }
        }
        /// <summary>
        /// This is the key for linking Host; an address missing from the player map leaves Host
        /// null rather than throwing.
        /// </summary>
        int hostAddress;
        public int HostAddress
        {
            get { return hostAddress; }
            set { hostAddress = value; }
        }


        #endregion

        #region method
        /// <summary>
        /// Makes a shallow copy: Name, ArmyGroup, Host and lp are the same objects in the copy, so
        /// edits made through them show in both records.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
        //top--langPack
        public Dictionary<string, int> lp;


    }

    /// <summary>
    /// Holds the name and reading of a stronghold, each as text and as a 10-byte encoded buffer.
    /// </summary>
    public class BeachHeadName : ICloneable
    {
        #region Property

        /// <summary>
        /// 据点Id
        /// </summary>
        int id;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// 名称只占10Bytes（不足10bytes用00来补）
        /// </summary>
        byte[] nameBytes;
        /// <summary>
        /// The setter needs a non-null array and always installs a new 10-byte buffer. For example,
        /// 7 bytes gain 3 zeros, 12 bytes keep their first 10, and an empty array gives 10 zeros.
        /// </summary>
        public byte[] NameBytes
        {
            get { return nameBytes; }
            set
            {
                // The value is kept only so the branches can read its length and copy from it
                // before a fresh buffer replaces it.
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
        /// 读音
        /// </summary>
        string pronounciation;
        public string Pronounciation
        {
            get { return pronounciation; }
            set { pronounciation = value; }
        }
        /// <summary>
        /// 读音只占10Bytes（不足10bytes用00来补）
        /// </summary>
        byte[] pronounciationBytes;
        /// <summary>
        /// The same 10-byte rule as NameBytes applies: an 8-byte reading gets 2 trailing zeros, and
        /// a 14-byte reading loses its last 4.
        /// </summary>
        public byte[] PronounciationBytes
        {
            get { return pronounciationBytes; }
            set
            {
                pronounciationBytes = value;
                if (pronounciationBytes.Length == 0)//没有大于0
                    this.pronounciationBytes = new byte[10];

                else if (pronounciationBytes.Length > 0 && pronounciationBytes.Length <= 10)
                {
                    byte[] temp = (byte[])pronounciationBytes.Clone();
                    this.pronounciationBytes = new byte[10];
                    for (int i = 0; i < temp.Length; i++)
                        pronounciationBytes[i] = temp[i];
                    for (int i = temp.Length; i < 10; i++)
                        pronounciationBytes[i] = 0x00;
                }
                else//大于10的要截断取前10位
                {
                    byte[] temp = (byte[])pronounciationBytes.Clone();
                    this.pronounciationBytes = new byte[10];
                    for (int i = 0; i < 10; i++)
                        pronounciationBytes[i] = temp[i];
                }
            }
        }
        #endregion

        #region method
        /// <summary>
        /// Makes a memberwise copy, so the copy shares NameBytes and PronounciationBytes with the
        /// source; writing into either array in place changes both records.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
    }
}
